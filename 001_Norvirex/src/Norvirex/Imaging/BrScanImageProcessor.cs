/*
 * Turns scanned pages into JPEG files on a background task. A producer calls Start and then
 * AddImage for each page. The worker takes pages oldest first, decodes each one into an IBrImage,
 * deskews it from its corner points, and turns even-indexed pages by 180 degrees for short-edge
 * duplex. It then saves each page into the cache folder and hands the file to the callback. The
 * page queue and the processing and cancel flags are shared between the caller's thread and the
 * worker, guarded by _lockObj, and a ManualResetEvent wakes the worker when something changes.
 * Terminate drains the queue and waits; Cancel drops the queue and stops after the current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.IO;

namespace Norvirex.Imaging
{
    public class BrScanImageProcessor
    {
        /// <summary>
        /// Only duplex and noJpegImageSaveQuality are read by the processor. noJpegImageSaveQuality
        /// is the JPEG quality for pages that did not arrive as JPEG and defaults to 50.
        /// </summary>
        public class BrScanImageProcessorContext
        {
            public BrDuplex duplex;
            public bool whitePageRemove;
            public Int32 noJpegImageSaveQuality;
            public BrScanImageProcessorContext()
            {
                duplex = BrDuplex.Simplex;
                whitePageRemove = false;
                noJpegImageSaveQuality = 50;
            }
        }
        /// <summary>
        /// Called on the worker thread once per saved page, after the file has been written.
        /// </summary>
        public delegate void BrScannedImageToFileCallback(IBrFileInfo scannedImage,Int32 pageIndex);
        /// <summary>
        /// Quality used when the scanner already delivered JPEG data.
        /// </summary>
        private const int JPEG_SAVE_QUALITY = 100;

        private BrScanImageProcessorContext _context;
        private IBrDirectoryInfo _storageFolder;
        private BrScannedImageToFileCallback _callback;
        private Task _currentTask;
        /// <summary>
        /// Set true by the worker when it starts and false by Terminate. While it is true and the
        /// queue is empty, the worker waits for more pages.
        /// </summary>
        private bool _inProcessing;
        private bool _canceled;
        private object _lockObj = new object();
        private List<BrScanImage> _images = new List<BrScanImage>();
        /// <summary>
        /// Signalled by AddImage, Cancel and Terminate so that a worker blocked in GetScanImage
        /// wakes up and looks at the queue again.
        /// </summary>
        private ManualResetEvent _event = new ManualResetEvent(false);
        /// <summary>
        /// Read from Norvirex.Environment.Current once, when the processor is constructed.
        /// </summary>
        private IBrImageFactory ImageFactory = Norvirex.Environment.Current.ImageFactory;

        /// <summary>
        /// Throws ArgumentNullException if any argument is null, and IOException if the folder does
        /// not exist yet. The processor does not create the folder.
        /// </summary>
        public BrScanImageProcessor(BrScanImageProcessorContext processorContext, IBrDirectoryInfo cacheDir, BrScannedImageToFileCallback callback)
        {
            if (processorContext == null || cacheDir == null || callback==null)
            {
                throw new ArgumentNullException();
            }
            if (!cacheDir.Exists())
            {
                throw new System.IO.IOException("Directory Not Found");
            }
            
            _callback = callback;
            _context = processorContext;
            _storageFolder = cacheDir;
            _images = new List<BrScanImage>();
            _inProcessing = false;
            _canceled = false;
            _currentTask = null;
        }

        /// <summary>
        /// Does nothing while a run is active. Otherwise it clears the cancel flag and the event
        /// and launches the worker. Pages added before Start stay queued and are processed first.
        /// </summary>
        public void Start()
        {
            if (!_inProcessing)
            {
                _canceled = false;
                _event.Reset();
                _currentTask = Task.Factory.StartNew(ImageProcessTask);
            }
        }
        /// <summary>
        /// Lets the worker finish the pages still queued, wakes it if it is waiting, then blocks
        /// until it exits; a page that failed is thrown here as an AggregateException. Calling
        /// this from the callback would wait on its own task and never return.
        /// </summary>
        public void Terminate()
        {
            lock (_lockObj)
            {
                _inProcessing = false;
                _event.Set();
            }

            if (_currentTask != null)
            {
                _currentTask.Wait();
                _currentTask = null;
            }
        }
        /// <summary>
        /// Appends at the tail and signals the worker. Pages are processed in the order they are
        /// added, whatever their PageIndex.
        /// </summary>
        public void AddImage(BrScanImage image)
        {
            lock (_lockObj)
            {
                _images.Add(image);
                _event.Set();
            }
        }
        /// <summary>
        /// The page being converted at that moment still finishes, and its callback still runs. The
        /// worker then stops at the cancel check.
        /// </summary>
        public void Cancel()
        {
            lock (_lockObj)
            {
                _canceled = true;
                _images.Clear();
                _event.Set();
            }
        }
        /// <summary>
        /// Blocks only when the queue is empty, a run is active and nothing is cancelled. A wake-up
        /// that finds an empty queue, which happens after Terminate, or a cancelled run returns
        /// null, and that null ends the worker loop.
        /// </summary>
        private BrScanImage GetScanImage()
        {
            if (_images.Count < 1 && _inProcessing && _canceled == false)
            {
                _event.WaitOne();
                _event.Reset();
            }

            lock (_lockObj)
            {
                BrScanImage image = null;
                if (_images.Count > 0)
                {
                    if (_canceled == false)
                    {
                        image = _images[0];
                        _images.RemoveAt(0);
                    }
                }
                return image;
            }
        }
        /// <summary>
        /// Worker loop. Any exception ends it, so the remaining pages are not converted and no
        /// further callbacks are made; it fails the task, so Terminate throws it.
        /// </summary>
        public void ImageProcessTask()
        {
            try
            {
                lock (_lockObj)
                {
                    _inProcessing = true;
                }
                while (true)
                {
                    BrScanImage image = GetScanImage();
                    if (image == null)
                    {
                        break;
                    }

                    // The same index decides the 180-degree turn and forms part of the file name.
                    int pageIndex = image.PageIndex;
                    IBrImage brimage = CreateBitmapFromScanImage(image);
                    bool doRotate180 = false; ;
                    // With FlipOnShortEdge, pages with PageIndex 0, 2, 4 and so on are turned 180
                    // degrees, and odd indices are saved as scanned. Other duplex modes never
                    // rotate.
                    if (_context.duplex == BrDuplex.FlipOnShortEdge && (pageIndex % 2 == 0))
                    {
                        doRotate180 = true;
                    }

                    if (image.CornerInfo != null || doRotate180)
                    {
                        AdjustImage(brimage, image.CornerInfo, doRotate180);
                    }

                    // Output is always JPEG. JPEG input is saved at quality 100, while raw bitmaps
                    // use the context value, 50 by default.
                    Int32 saveQuality = (image.Format == BrScanCommandParameters.BrScanImageDataFormat.Jpeg) ? JPEG_SAVE_QUALITY : _context.noJpegImageSaveQuality;
                    IBrFileInfo saveFile = CreateSaveFile(pageIndex);
                    brimage.SaveTo(saveFile, BrImageFormat.JPEG, saveQuality);
                    _callback(saveFile, pageIndex);
                    // After Terminate, the loop ends once the last queued page is written.
                    if (!_inProcessing && _images.Count <= 0)
                    {
                        break;
                    }
                    if (_canceled)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                string err_mes = ex.Message;
                throw;
            }
        }
        /// <summary>
        /// JPEG data is decoded using the width and height the scan reports. Raw formats get their
        /// size from Stride instead. Height is Data.Length / Stride. Width is Stride x 8 for
        /// one-bit data, Stride for gray, and Stride / 3 for 24-bit data. For example, RGB24 with a
        /// stride of 7500 and 24,000,000 bytes gives 2500 x 3200. A stride of zero throws
        /// DivideByZeroException.
        /// </summary>
        private IBrImage CreateBitmapFromScanImage(BrScanImage image)
        {
            BrPixels.BrColorFormat format = BrPixels.BrColorFormat.ARGB8888;
            Int32 imageWidth, imageHeight;
            IBrImage brimage = null;

            switch (image.Format)
            {
                case BrScanCommandParameters.BrScanImageDataFormat.Jpeg:
                    // The stream is disposed as soon as CreateImageObject returns, so the image
                    // cannot keep reading from it.
                    using (System.IO.Stream imageStream = new System.IO.MemoryStream(image.Data))
                    {
                        brimage = ImageFactory.CreateImageObject(imageStream, image.Width, image.Height);
                    }
                    return brimage;
                case BrScanCommandParameters.BrScanImageDataFormat.Bitmap_BlackAndWhite:
                    format = BrPixels.BrColorFormat.BW1;
                    // Eight pixels per byte, so a 300-byte row gives 2400 pixels.
                    imageWidth = (image.Stride * 8);
                    imageHeight = ((int)image.Data.Length / (int)image.Stride);
                    break;
                case BrScanCommandParameters.BrScanImageDataFormat.Bitmap_BlackAndWhiteReversal:
                    format = BrPixels.BrColorFormat.WB1;
                    imageWidth = (image.Stride * 8);
                    imageHeight = ((int)image.Data.Length / (int)image.Stride);
                    break;
                case BrScanCommandParameters.BrScanImageDataFormat.Bitmap_Gray8:
                    format = BrPixels.BrColorFormat.Gray8;
                    imageWidth = (image.Stride);
                    imageHeight = ((int)image.Data.Length / (int)image.Stride);
                    break;
                case BrScanCommandParameters.BrScanImageDataFormat.Bitmap_RGB24:
                    format = BrPixels.BrColorFormat.RGB888;
                    imageWidth = (image.Stride / 3);
                    imageHeight = ((int)image.Data.Length / (int)image.Stride);
                    break;
                case BrScanCommandParameters.BrScanImageDataFormat.Bitmap_BGR24:
                    format = BrPixels.BrColorFormat.BGR888;
                    imageWidth = (image.Stride / 3);
                    imageHeight = ((int)image.Data.Length / (int)image.Stride);
                    break;
                case BrScanCommandParameters.BrScanImageDataFormat.Bitmap_R_G_B_24:
                    format = BrPixels.BrColorFormat.R8_G8_B8;
                    imageWidth = (image.Stride / 3);
                    imageHeight = ((int)image.Data.Length / (int)image.Stride);
                    break;
                default:
                    // This exception ends the run and reaches the caller through Terminate.
                    throw new System.IO.IOException("Unknown Scan Image Data Format");
            }

            BrPixels pixelsData = new BrPixels(
                   image.Data,
                   imageWidth, imageHeight,
                   image.Stride,
                   format
                );
            brimage = ImageFactory.CreateImageObject(pixelsData);
            return brimage;
        }
        /// <summary>
        /// The name is Scan, the local date as yyyyMMdd, an underscore and the page index, plus
        /// .jpg. Files are checked in GetFiles order. A match moves on to the next candidate, and
        /// the first non-matching file ends the search. For example, if page 3's
        /// Scan&lt;date&gt;_3.jpg is listed first, the name becomes Scan&lt;date&gt;_3_4.jpg,
        /// because the suffix starts at pageIndex + 1.
        /// </summary>
        private IBrFileInfo CreateSaveFile(int pageIndex)
        {
            DateTime nowTime = DateTime.Now;
            string today = nowTime.ToString("yyyyMMdd");

            String newFileNameBase = "Scan" + today + "_" + String.Format("{0}", pageIndex);
            int seqNo = pageIndex;

            String newFileName = newFileNameBase;
            foreach (var existFile in _storageFolder.GetFiles())
            {
                if ((newFileName + ".jpg").Equals(existFile.GetFileName()))
                {
                    ++seqNo;
                    newFileName = newFileNameBase + "_" + String.Format("{0}", seqNo);
                    continue;
                }

                break;
            }
            return _storageFolder.CreateNewFile(newFileName + ".jpg");
        }
        /// <summary>
        /// Deskew runs before the rotation, while the corner coordinates still refer to the image
        /// as scanned. It uses the left-top, right-top and left-bottom corners. Neither call
        /// returns a result that is used; the same brimage is saved afterwards.
        /// </summary>
        private void AdjustImage(IBrImage brimage, BrScanImage.ImageCornerInfo info, bool checkShortEdge)
        {
            BrPageImageCreator creator = new BrPageImageCreator();
            if (info != null)
            {
                BrPoint[] points = new BrPoint[3];
                points[0] = new BrPoint(info.LeftTopX, info.LeftTopY);
                points[1] = new BrPoint(info.RightTopX, info.RightTopY);
                points[2] = new BrPoint(info.LeftBottomX, info.LeftBottomY);

                creator.DeskewImage(brimage, points);
            }
            if (checkShortEdge)
            {
                creator.RotateImage(brimage, 180);
            }
        }
    }
}
