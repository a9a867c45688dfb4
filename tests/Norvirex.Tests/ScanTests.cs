/*
 * Drives network scanning through ZenreNiaScanCommandClient against a device started by StandIn
 * with its SNMP, raw, LPR and HTTP ports off. A separate set of tests checks BrScanImageProcessor
 * on its own. The scan test asks for scanner information, fixes the scan area from it, and runs a
 * scan whose pages pass from the Callback into a started processor; the saved files are checked
 * after Terminate. The processor tests feed BrScanImage pages directly between Start and
 * Terminate. They check cropping by corner info and that a failed save is raised from Terminate.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Norvirex.Imaging;
using Norvirex.IO;
using Xunit;

namespace Norvirex.Tests
{
    /// <summary>
    /// Network scan: scanner information, a two-page scan processed to files, cancel.
    /// </summary>
    public class ScanTests
    {
        /// <summary>
        /// Hands each page read to Processor, which must be set before the scan starts; TotalPages
        /// stays -1 until the end-of-scan call reports the count.
        /// </summary>
        private class Callback : BrScanCommandCallback
        {
            public BrScanImageProcessor Processor;
            public int TotalPages = -1;
            public override void OnUpdateProcessProgress(int progress, int page = 0) { }
            public override void OnNotifyProcessAlive() { }
            public override void OnScanImageRead(BrScanImage image) { Processor.AddImage(image); }
            public override void OnScanAllPagesEnd(int totalPages) { TotalPages = totalPages; }
        }

        [Fact]
        public void Scan_TwoPagesReachTheListenerAndAreSavedAsFiles()
        {
            string dir = TestFiles.Folder();
            IBrDirectoryInfo cache = TestFiles.Cache(dir);
            using (var scanner = StandIn.Start("--snmp-port off --raw-port off --lpr-port off --http-port off"))
            using (var client = new ZenreNiaScanCommandClient())
            {
                Assert.True(client.Connect("127.0.0.1"));
                var context = new BrScanCommandContext();
                context.setDocumentSize(BrMediaSize.ISO_A4);

                var info = new BrScanCommandGetScannerInformation(context);
                Assert.Equal(BrScanState.Success, client.RequestCommand(info));
                // the table's "SCAN I" line
                Assert.Equal(827, info.getResult().mMaxWidthPixel);
                Assert.Equal(1169, info.getResult().mMaxHeightPixel);
                // The scan area is fixed from the reported maximum size before the scan command
                // uses the context.
                context.finalizeScanArea(info.getResult());

                // the stand-in sends its sample page (827 x 1169, black bar at the top) as each page
                int width = 827, height = 1169;
                var files = new List<string>();
                // Saved files are added under a lock, and the list is read only after Terminate.
                var processor = new BrScanImageProcessor(new BrScanImageProcessor.BrScanImageProcessorContext(), cache,
                    (file, page) => { lock (files) files.Add(file.GetAbsolutePath()); });
                var callback = new Callback { Processor = processor };
                // Started before the scan so pages handed over by the callback are taken in;
                // Terminate runs once the scan command returns and before the files are checked.
                processor.Start();
                BrScanState state = client.RequestCommand(new BrScanCommandExecuteScan(context, callback, cache));
                processor.Terminate();

                Assert.Equal(BrScanState.Success, state);
                // The device sends two pages, and both are reported and saved.
                Assert.Equal(2, callback.TotalPages);
                Assert.Equal(2, files.Count);
                foreach (string file in files)
                {
                    using (var bmp = new Bitmap(file))
                    {
                        Assert.Equal(width, bmp.Width);
                        // The top of each page is dark (brightness below 0.2) and the bottom is
                        // light, matching the sample page's black bar at the top.
                        Assert.True(bmp.GetPixel(width / 2, 5).GetBrightness() < 0.2);
                        Assert.True(bmp.GetPixel(width / 2, height - 5).GetBrightness() > 0.8);
                    }
                }

                Assert.Equal(BrScanState.Success, client.RequestCommand(new BrScanCommandCancelScan()));
                Assert.True(scanner.Logged("SCAN R"));
                lock (scanner.Log)
                {
                    // The token after "SCAN" in each log line is the command letter; the device
                    // saw information, scan, then cancel, in that order, and the log is locked
                    // while it is read.
                    Assert.Equal(new[] { "I", "X", "R" }, scanner.Log.Where(l => l.Contains(" SCAN ")).Select(l => l.Split(' ')[2]));
                }
            }
        }

        [Fact]
        public void Cancel_TheDevicesAnswerIsNotTakenAsTheNextCommandsReply()
        {
            using (StandIn.Start("--snmp-port off --raw-port off --lpr-port off --http-port off"))
            using (var client = new ZenreNiaScanCommandClient())
            {
                Assert.True(client.Connect("127.0.0.1"));
                // Cancel goes first; its answer must be used up here so the next request reads its
                // own reply.
                Assert.Equal(BrScanState.Success, client.RequestCommand(new BrScanCommandCancelScan()));
                var context = new BrScanCommandContext();
                context.setDocumentSize(BrMediaSize.ISO_A4);
                var info = new BrScanCommandGetScannerInformation(context);
                // Runs on a task with a 10 s limit, so a mixed-up reply fails the test instead of
                // hanging it.
                var reply = Task.Run(() => client.RequestCommand(info));
                Assert.True(reply.Wait(10000), "no complete reply");
                Assert.Equal(BrScanState.Success, reply.Result);
                Assert.Equal(827, info.getResult().mMaxWidthPixel);
            }
        }

        [Fact]
        public void PageWithCorners_IsCutToTheAreaTheCornersMark()
        {
            var files = new List<string>();
            var processor = new BrScanImageProcessor(new BrScanImageProcessor.BrScanImageProcessorContext(), TestFiles.Cache(TestFiles.Folder()),
                (file, page) => { lock (files) files.Add(file.GetAbsolutePath()); });
            processor.Start();
            // a white Gray8 page of 200 x 100 pixels; its corners mark the top left 120 x 60
            processor.AddImage(new BrScanImage
            {
                Data = Enumerable.Repeat((byte)255, 200 * 100).ToArray(), Stride = 200, PageIndex = 1,
                Format = BrScanCommandParameters.BrScanImageDataFormat.Bitmap_Gray8,
                CornerInfo = new BrScanImage.ImageCornerInfo { RightTopX = 120, LeftBottomY = 60, RightBottomX = 120, RightBottomY = 60 },
            });
            // The left-top corner stays at 0,0, so the right and bottom corners at 120 and 60
            // leave a 120 × 60 crop.
            processor.Terminate();
            using (var bmp = new Bitmap(Assert.Single(files)))
            {
                Assert.Equal(new Size(120, 60), bmp.Size);
            }
        }

        [Fact]
        public void PageThatCannotBeSaved_FailsTerminate()
        {
            string cache = Path.Combine(TestFiles.Folder(), "cache");
            var processor = new BrScanImageProcessor(new BrScanImageProcessor.BrScanImageProcessorContext(), TestFiles.Cache(Path.GetDirectoryName(cache)), (file, page) => { });
            // the storage folder is gone when the page is saved
            Directory.Delete(cache);
            processor.Start();
            processor.AddImage(new BrScanImage { Data = new byte[200 * 100], Stride = 200, PageIndex = 1, Format = BrScanCommandParameters.BrScanImageDataFormat.Bitmap_Gray8 });
            // The save error surfaces from Terminate, not from AddImage.
            Assert.ThrowsAny<System.Exception>(() => processor.Terminate());
        }
    }
}
