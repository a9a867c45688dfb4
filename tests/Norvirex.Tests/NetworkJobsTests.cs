using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Connection.Network;
using Norvirex.DataBuilder;
using Norvirex.Environment;
using Xunit;
using static Norvirex.Common.DeviceControl.BrOID;

namespace Norvirex.Tests
{
    /// <summary>
    /// Discovery, SNMP and printing against the device stand-in.
    /// </summary>
    [Collection("StandIn")]
    public class NetworkJobsTests
    {
        private readonly StandIn _device;

        public NetworkJobsTests(StandIn device)
        {
            _device = device;
        }

        [Fact]
        public async System.Threading.Tasks.Task Discovery_ReportsTheStandInsModelNodeAndMac()
        {
            var found = new List<ZenreNiaDeviceInfo>();
            // The callback may run on other threads, so additions to the shared list are locked.
            var enumerator = new ZenreNiaDeviceEnumerator(new List<string> { "127.0.0.1" }, info => { lock (found) found.Add(info); }, false);
            // The token cancels discovery after four seconds, so the test cannot hang waiting for
            // devices.
            using (var cts = new CancellationTokenSource(4000))
            {
                await enumerator.EnumerateDevices(cts.Token);
            }

            ZenreNiaDeviceInfo device = Assert.Single(found);
            Assert.Equal("127.0.0.1", device.IPAddress);
            Assert.Equal("Stand-in MFC-9420CN", device.ModelName);
            Assert.Equal("STANDIN01", device.NodeName);
            Assert.Equal("00:80:77:12:34:56", device.MACAddress);
            Assert.Equal("Stand-in", device.VendorName);
            Assert.True(device.ScanSupport && device.FaxSupport && device.DataControlSupport);
        }

        [Fact]
        public void SnmpGetAndSet_ReadTheTableAndChangeIt()
        {
            using (var client = new ZenreNiaSnmpClient())
            {
                Assert.True(client.Connect("127.0.0.1"));
                var model = new OID_ModelName();
                var serial = new OID_SerialNumber();
                var status = new OID_StatusDisplay();
                var contact = new OID_Contact();
                new BrOID(client).EvaluateOIDs(new List<MIBQueryObject> { model, serial, status, contact }, 2000, 2);
                Assert.Equal("Stand-in MFC-9420CN", model.GetValue());
                Assert.Equal("SN0001234", serial.GetValue());
                Assert.Equal("READY", status.GetValue());
                Assert.Equal("admin", contact.GetValue());

                var workflow = new BrOIDSetter.OID_PCAppWorkflowInfo("scan-to-pc", BrCharacterSet.UTF8);
                // Sets the workflow value on the device; State records the outcome per object.
                new BrOIDSetter(client).UpdateOIDs(new List<BrOIDSetter.MIBSetObject> { workflow }, 2000, 2);
                Assert.Equal(BrOIDSetter.FunctionState.Success, workflow.State);

                // A hand-built GetRequest with request id 77 and community "public" reads the raw
                // value back, showing that the set value was stored.
                var get = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.GetRequest, 77, 0, "public");
                get.AddVarbind(new BrMIB("1.3.6.1.4.1.2435.2.4.3.2435.5.58.2.0"));
                BrSnmpResult result = client.RequestGet(get, 2000, 2);
                Assert.Equal(BrSnmpResult.SnmpState.SuccessRequest, result.State);
                Assert.Equal("scan-to-pc", ((BrAsn1OctetString)result.Results[0].Value).GetStringValue());

                // an OID the device lacks is reported as not found, not as success
                var unknown = new BrOIDSetter.OID_Password("x", BrCharacterSet.UTF8);
                new BrOIDSetter(client).UpdateOIDs(new List<BrOIDSetter.MIBSetObject> { unknown }, 2000, 2);
                Assert.Equal(BrOIDSetter.FunctionState.ErrorTargetNotFound, unknown.State);
            }
        }

        /// <summary>
        /// Uses the model's default PDL from the stored spec and the builder the factory picks for
        /// that spec and encoding.
        /// </summary>
        private static BrPDLStream BuildPrintData(string model, string dir, params string[] images)
        {
            BrDeviceSpec spec = BrDeviceSpec.StoredDeviceInfo(model);
            var param = new BrPrintParameters { encoding = spec.PrinterSpec.DefaultPDLType };
            BrPrintPDLBuilderBase builder = BrPrintPDLBuilderFactory.createPDLBuilder(spec, param, new NoCallback(), TestFiles.Cache(dir));
            builder.ImageFiles = images.Select(f => Current.FileSystem.CreateBrFileInfo(f)).ToList();
            return builder.BuildStream();
        }

        private static int Count(byte[] data, string text)
        {
            // Splitting on the text and subtracting one counts non-overlapping occurrences:
            // "xAyAz" split on "A" gives three parts, so two. ISO-8859-1 keeps binary bytes one
            // character each.
            return Encoding.GetEncoding("iso-8859-1").GetString(data).Split(new[] { text }, System.StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void PrintOverPort9100_StoresPostScriptJobWithBothPages()
        {
            string dir = TestFiles.Folder();
            BrPDLStream data = BuildPrintData("MFC-9420CN", dir,
                TestFiles.Page(dir, "a.jpg", ImageFormat.Jpeg), TestFiles.Page(dir, "b.png", ImageFormat.Png));
            // The snapshot taken before sending lets WaitForNewJobs pick out only this test's job.
            string[] before = _device.JobFiles();
            using (var client = new ZenreNiaPort9100Client())
            {
                Assert.True(client.Connect("127.0.0.1"));
                Assert.Equal(BrPrintState.Success, client.Send(data, new NoCallback()));
            }

            byte[] job = File.ReadAllBytes(Assert.Single(_device.WaitForNewJobs(before, 1)));
            // The stored job must have exactly as many bytes as the stream.
            Assert.Equal(data.GetLength(), job.Length);
            Assert.StartsWith("\u001B%-12345X@PJL JOB", Encoding.ASCII.GetString(job, 0, 20));
            Assert.Equal(1, Count(job, "@PJL ENTER LANGUAGE = POSTSCRIPT"));
            // Two pages should give two showpage operators.
            Assert.Equal(2, Count(job, "showpage"));
        }

        [Fact]
        public void PrintOverPort9100_CancelledDataEndsAsCancelledJob()
        {
            string dir = TestFiles.Folder();
            BrPDLStream data = BuildPrintData("MFC-9420CN", dir, TestFiles.Page(dir, "a.png", ImageFormat.Png));
            // The stream is cancelled before sending, and Send is expected to report
            // ErrorPrintCancelJob.
            data.Cancel();
            string[] before = _device.JobFiles();
            using (var client = new ZenreNiaPort9100Client())
            {
                Assert.True(client.Connect("127.0.0.1"));
                // Sending runs on a task so that a stalled send fails after ten seconds instead of
                // blocking the test.
                var sending = System.Threading.Tasks.Task.Run(() => client.Send(data, new NoCallback()));
                Assert.True(sending.Wait(10000), "still sending");
                Assert.Equal(BrPrintState.ErrorPrintCancelJob, sending.Result);
            }
            // the job start and the cancel data reach the device
            Assert.Single(_device.WaitForNewJobs(before, 1));
        }

        [Fact]
        public void PrintOverLpr_StoresJpegJobWithBothPages()
        {
            string dir = TestFiles.Folder();
            BrPDLStream data = BuildPrintData("MFC-J4510DW", dir,
                TestFiles.Page(dir, "a.jpg", ImageFormat.Jpeg), TestFiles.Page(dir, "b.png", ImageFormat.Png));
            string[] before = _device.JobFiles();
            // JobID 7 appears zero-padded as 007 in the control (cfA) and data (dfA) file names
            // looked up below.
            var context = new BrLprClient.LprContext { JobID = 7, HostName = "localhost", Document = "test" };
            using (var client = new ZenreNiaLprClient(new BrLprReceiveJobCommand(context, data, new NoCallback())))
            {
                Assert.True(client.Connect("127.0.0.1"));
                Assert.Equal(BrPrintState.Success, client.Send());
            }

            // An LPR job arrives as two files, a control file and a data file.
            string[] files = _device.WaitForNewJobs(before, 2);
            string control = File.ReadAllText(files.Single(f => f.Contains("-cfA007")));
            // In the LPR control file, H lines carry the host name and N lines the document name.
            Assert.Contains("Hlocalhost\n", control);
            Assert.Contains("Ntest\n", control);
            byte[] job = File.ReadAllBytes(files.Single(f => f.Contains("-dfA007")));
            Assert.Equal(data.GetLength(), job.Length);
            // Rewinding the stream lets it be read again and compared byte for byte with the
            // stored data file.
            data.Reset();
            Assert.Equal(TestFiles.Read(data), job);
            // one JPEG per page
            Assert.Equal(2, Count(job, "\u00FF\u00D8\u00FF"));
        }

        [Fact]
        public async System.Threading.Tasks.Task PrintWhileBuilding_SendsEachBlockAsItIsMade()
        {
            string dir = TestFiles.Folder();
            BrDeviceSpec spec = BrDeviceSpec.StoredDeviceInfo("MFC-9420CN");
            // PCL_BrMonochrome overrides the model's default PostScript encoding.
            var param = new BrPrintParameters { encoding = BrPrinterPDL.PCL_BrMonochrome, quality = BrPrintOutputQuality.Normal };
            BrPrintPDLBuilderBase builder = BrPrintPDLBuilderFactory.createPDLBuilder(spec, param, new NoCallback(), TestFiles.Cache(dir));
            builder.ImageFiles = new[] { TestFiles.Page(dir, "a.png", ImageFormat.Png), TestFiles.Page(dir, "b.png", ImageFormat.Png) }
                .Select(f => Current.FileSystem.CreateBrFileInfo(f)).ToList();
            var blocks = new BrPDLDataBlocks();
            string[] before = _device.JobFiles();

            // The builder fills blocks while the client sends them. Awaiting it after the send
            // lets any builder exception fail the test.
            System.Threading.Tasks.Task building = builder.BuildDataBlocksAsync(blocks);
            using (var client = new ZenreNiaPort9100Client())
            {
                Assert.True(client.Connect("127.0.0.1"));
                Assert.Equal(BrPrintState.Success, client.Send(blocks, new NoCallback()));
            }
            await building;

            byte[] job = File.ReadAllBytes(Assert.Single(_device.WaitForNewJobs(before, 1)));
            // The command appears once per page.
            Assert.Equal(2, Count(job, "\u001B*b1030M"));
            // The job must end with the PJL end-of-job and the closing escape, showing that the
            // send included the last block.
            Assert.EndsWith("@PJL EOJ \n\u001B%-12345X", Encoding.ASCII.GetString(job));
        }
    }
}
