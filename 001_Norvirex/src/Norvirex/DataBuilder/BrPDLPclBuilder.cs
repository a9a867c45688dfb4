using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Imaging;
using Norvirex.IO;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using static Norvirex.DataBuilder.BrPDLPclBuilder;

namespace Norvirex.DataBuilder
{
    /// <summary>
    /// Constructs various types of PCL print data that can be sent to a device by the network protocol.
    ///      <br />      <br />
    /// </summary>
    public class BrPDLPclBuilder : BrPrintPDLBuilderBase
    {
        #region Fields
        /// <summary>
        /// One image creator is reused for every page of this builder.
        /// </summary>
        private BrPageImageCreator _imageCreator;
        #endregion

        internal BrPDLPclBuilder(BrDeviceSpec deviceSpec, BrPrintParameters printParams, IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
            : base(deviceSpec, printParams, callback, cacheDir)
        {
            _imageCreator = new BrPageImageCreator();
        }

        /// <summary>
        /// Generates print data blocks for PCL data.
        ///      <br />      <br />
        /// </summary>
        /// <param name="deviceSpec">Device specification information.
        ///      <br />      <br />
        /// </param>
        /// <param name="parameters">Parameters for data generation.
        ///      <br />      <br />
        /// </param>
        /// <param name="pageImages">List of image files (PDF file) for the target pages.
        ///      <br />      <br />
        /// </param>
        /// <param name="cacheDir">Directory for temporary file (IBrDirectoryInfo) used for data creation.
        ///      <br />      <br />
        /// </param>
        /// <param name="streamBuilder">Callback routine (IBrPDLDataBlockCreateCallback) called when the data block is created.
        ///      <br />      <br />
        /// </param>
        protected override void BuildDataBlocksInternal(
                                    BrDeviceSpec deviceSpec,
                                    BrPrintParameters parameters,
                                    List<IBrFileInfo> pageImages,
                                    IBrDirectoryInfo cacheDir,
                                    IBrPDLDataBlockCreateCallback streamBuilder)
        {
            // The requested resolution is checked here, before the page step replaces it with the
            // 300 or 600 output resolution.
            if (parameters.resolution.Width > 2400 ||
                parameters.resolution.Height > 2400)
            {
                throw new System.ArgumentException("Resolution is too large");
            }
            if (parameters.margin == BrPrintMargin.Borderless)
            {
                throw new System.ArgumentException("Borderless is not supported.");
            }

            int notifyPageIndex = 0;
            this.NotifyCreationProgress(1, notifyPageIndex);

            var command = new BrMode1030PCL(deviceSpec, parameters);

            // The cancel block is registered before any job data is sent, so a cancel at any point
            // can still close the job on the device. The cancel bytes are the job end bytes.
            streamBuilder.InitializeForProcessCancel(new BrPDLDataBlockCancel(command.jobCancel(), false, true));

            var pages = new List<BrPDLDataBlock>();
            var blockStart = new BrPDLDataBlockJob(command.jobStart(), true);
            streamBuilder.OnDataBlockCreated(blockStart);
            pages.Add(blockStart);

            // Pages are the image count divided by the layout, rounded up. For example, 5 images
            // at a layout of 2 make 3 pages, and the last page holds a single image. The layout is
            // assumed to be at least 1.
            int totalPages = (int)Math.Ceiling((double)pageImages.Count / (int)parameters.layout);
            BrPrintOrientation firstPageOriginalOrientation = parameters.pageOrientation;

            List<List<IBrFileInfo>> printableFiles = PrintableFileList(parameters, totalPages, pageImages);
            if (deviceSpec.PrinterSpec.SupportPrintOutputFaceDirection == BrPrintOutputFaceDirection.FaceUp &&
                parameters.duplex == BrDuplex.Simplex)
            {
                // With face-up output and simplex printing, the page groups are sent last-first.
                // Duplex jobs keep their order so the front and back sides stay paired.
                printableFiles.Reverse();
            }

            // file_count is the zero-referenced page count; not the actual file count.
            for (int file_count = 0; file_count < totalPages; file_count++)
            {
                // The progress steps for each page are 1, 25, 50 and 100. The first page's 1 has
                // already been reported before the loop starts.
                notifyPageIndex = file_count;
                if (notifyPageIndex > 0)
                {
                    this.NotifyCreationProgress(1, notifyPageIndex);
                }

                if (this.IsCanceled())
                {
                    throw new OperationCanceledException();
                }
                this.NotifyCreationProgress(25, notifyPageIndex);

                // The orientation is passed by reference so the orientation chosen for the first
                // page carries over to every later page.
                BrPrintPDLBuilderBase.PrintableData printable = this.CreatePrintableData(deviceSpec, parameters, printableFiles[file_count], file_count, cacheDir, ref firstPageOriginalOrientation);

                this.NotifyCreationProgress(50, notifyPageIndex);
                var page = new BrPDLDataBlockPage(command.pageStart(printable.mWidth, printable.mHeight, printable.mDpi.Max),
                                                    command.pageEnd(), new BrSimplePDLFileInfo(printable.mDataFile),
                                                    null);
                pages.Add(page);
                streamBuilder.OnDataBlockCreated(page);
                NotifyImageCreated(file_count);
                // Every page but the last reports 100 here. The last page reports 100 only at the
                // very end, after the job end and any repeated copies have been sent.
                if (notifyPageIndex < totalPages - 1)
                {
                    this.NotifyCreationProgress(100, notifyPageIndex);
                }
            }

            var blockEnd = new BrPDLDataBlockJob(command.jobEnd(), true);
            streamBuilder.OnDataBlockCreated(blockEnd);
            pages.Add(blockEnd);

            //Clone
            if ((parameters.collate == BrPrintCollate.ON) && parameters.copyCount > 1)
            {
                int pageCount = pages.Count;

                // The first set of blocks has already been sent, so this loop only adds copyCount
                // - 1 more passes. For example, copyCount 3 gives 2 extra passes, each resending
                // the job start, every page and the job end.
                for (int x = parameters.copyCount, i = 1; i < x; i++)
                {
                    for (int j = 0; j < pageCount; j++)
                    {
                        // Cancellation is checked before each resent block, so a long run of
                        // copies can be stopped between blocks.
                        if (this.IsCanceled())
                        {
                            throw new OperationCanceledException();
                        }
                        streamBuilder.OnDataBlockCreated(pages[j]);
                    }
                }
            }

            // This is the final 100 for the last page index. It comes after the copy passes so it
            // marks the whole job as done.
            this.NotifyCreationProgress(100, notifyPageIndex);
        }

        /// <summary>
        /// This groups the images into pages of layout size, in order. For example, with a layout
        /// of 4, page 1 takes images 4 to 7. Every file is checked for existence here, before any
        /// page is rendered.
        /// </summary>
        private List<List<IBrFileInfo>> PrintableFileList(BrPrintParameters parameters, int totalPages, List<IBrFileInfo> imagesList)
        {
            List<List<IBrFileInfo>> printableFile = new List<List<IBrFileInfo>>();

            // file_count is the zero-referenced page count; not the actual file count.
            for (int file_count = 0; file_count < totalPages; file_count++)
            {
                List<IBrFileInfo> printFiles = new List<IBrFileInfo>();

                // Create Page - Set of PDF files, not a file itself
                for (int page_index = 0; page_index < (int)parameters.layout; page_index++)
                {
                    int file_count_index = (int)parameters.layout * file_count + page_index;

                    // Only the last group can run past the end of the list; it simply holds fewer
                    // images.
                    if (file_count_index >= imagesList.Count)
                    {
                        break;
                    }
                    if (!imagesList[file_count_index].Exists())
                    {
                        // A missing image aborts the whole build with an IOException.
                        throw new IOException("jLpr Error opening print file");
                    }

                    printFiles.Add(imagesList[file_count_index]);
                }

                printableFile.Add(printFiles);
            }

            return printableFile;
        }

        /// <summary>
        /// This renders one page group to grayscale and compresses it into a cache file.
        /// Cancellation is checked between each expensive stage.
        /// </summary>
        private PrintableData CreatePrintableData(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> printFiles, int file_count, IBrDirectoryInfo cacheDir,  ref BrPrintOrientation firstOrientation)
        {
            // Get image size that is to be sent to the printer
            int inputDpi = BrMode1030PCL.getOutputResolution(parameters);

            if (parameters.scale == BrPrintScale.CustomScaling &&
               parameters.customScaling != null)
            {
                // This is floating-point division of the output dpi by the requested resolution. For
                // example, 600 / 300 gives 2, doubling the custom scale factors. Line 194 then
                // overwrites the resolution with the output dpi, so any later page computes 600 /
                // 600 = 1 and leaves the scaling unchanged.
                double dpi = (double)inputDpi / parameters.resolution.Max;
                parameters.customScaling.ScaleX *= dpi;
                parameters.customScaling.ScaleY *= dpi;
            }
            // This changes the caller's parameters, so every later step and every later page sees
            // the output resolution instead of the requested one.
            parameters.resolution = new BrResolution(inputDpi, inputDpi);

            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }

            // Create in 300 dpi / 600 dpi
            int imageOutputOrientation;
            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }
            int width = 0;
            int height = 0;

            byte[] grayArray = null;
            using (IBrImage image = _imageCreator.CreatePrintableImage(
                                                        printFiles,
                                                        new BrPageImageParams(parameters, deviceSpec),
                                                        out imageOutputOrientation,
                                                        ref firstOrientation,
                                                        true, false, false, 1d))
            {
                width = image.Width;
                height = image.Height;
                // This holds one byte per pixel. For example, 4960 x 7016 pixels is about 34.8
                // million bytes.
                grayArray = image.CreateGray8Pixels().PixelsData;
            }

            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }
            // The full 8-bit page raster can be very large, so a collection is forced before
            // compression allocates its own buffers.
            GC.Collect();

            IBrFileInfo dataFile = BrMode1030Compression.CreateRasterData(grayArray, width, height, cacheDir);

            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }

            // The dpi reported here is the output resolution, not the resolution the caller
            // requested.
            return new PrintableData()
            {
                mDpi = new BrResolution(inputDpi, inputDpi),
                mWidth = width,
                mHeight = height,
                mDataFile = dataFile
            };
        }

        /// <summary>
        /// Generates print data blocks for PCL data asynchronously.
        ///      <br />      <br />
        /// </summary>
        /// <returns>Async. task returned.
        ///      <br />      <br />
        /// </returns>
        /// <param name="deviceSpec">Device specification information.
        ///      <br />      <br />
        /// </param>
        /// <param name="parameters">Parameters for data generation.
        ///      <br />      <br />
        /// </param>
        /// <param name="pageImages">List of image files (PDF file) for the target pages.
        ///      <br />      <br />
        /// </param>
        /// <param name="cacheDir">Directory for temporary file (IBrDirectoryInfo) used for data creation.
        ///      <br />      <br />
        /// </param>
        /// <param name="streamBuilder">Callback routine (IBrPDLDataBlockCreateCallback) called when the data block is created.
        ///      <br />      <br />
        /// </param>
        protected override async Task BuildDataBlocksInternalAsync(BrDeviceSpec deviceSpec,
                                    BrPrintParameters parameters,
                                    List<IBrFileInfo> pageImages,
                                    IBrDirectoryInfo cacheDir,
                                    IBrPDLDataBlockCreateCallback streamBuilder)
        {
            if (parameters.resolution.Width > 2400 ||
                parameters.resolution.Height > 2400)
            {
                throw new System.ArgumentException("Resolution is too large");
            }
            if (parameters.margin == BrPrintMargin.Borderless)
            {
                throw new System.ArgumentException("Borderless is not supported.");
            }

            int notifyPageIndex = 0;
            this.NotifyCreationProgress(1, notifyPageIndex);

            var command = new BrMode1030PCL(deviceSpec, parameters);

            streamBuilder.InitializeForProcessCancel(new BrPDLDataBlockCancel(command.jobCancel(), false, true));

            var pages = new List<BrPDLDataBlock>();
            var blockStart = new BrPDLDataBlockJob(command.jobStart(), true);
            streamBuilder.OnDataBlockCreated(blockStart);
            pages.Add(blockStart);

            int totalPages = (int)Math.Ceiling((double)pageImages.Count / (int)parameters.layout);
            BrPrintOrientation firstPageOriginalOrientation = parameters.pageOrientation;

            // page_index is the zero-referenced page count; not the actual file count.
            for (int page_index = 0; page_index < totalPages; page_index++)
            {
                notifyPageIndex = page_index;
                if (notifyPageIndex > 0)
                {
                    this.NotifyCreationProgress(1, notifyPageIndex);
                }

                // Create Page - Set of PDF files, not a file itself
                List<IBrFileInfo> printFiles = new List<IBrFileInfo>();

                for (int layoutIndex = 0; layoutIndex < (int)parameters.layout; layoutIndex++)
                {
                    int pageIndex = (int)parameters.layout * page_index + layoutIndex;

                    if (pageIndex >= pageImages.Count)
                    {
                        break;
                    }
                    // Unlike the blocking path, files are checked page by page, so earlier pages
                    // may already have been sent before a missing file is found.
                    if (!pageImages[pageIndex].Exists())
                    {
                        throw new IOException("jLpr Error opening print file");
                    }

                    printFiles.Add(pageImages[pageIndex]);
                }
                if (this.IsCanceled())
                {
                    throw new OperationCanceledException();
                }
                this.NotifyCreationProgress(25, notifyPageIndex);

                // Async methods cannot take ref parameters, so the updated orientation comes back
                // in the tuple and is fed into the next page.
                var (printable, latestOrientation) = await CreatePrintableDataAsync(deviceSpec, parameters, printFiles, page_index, cacheDir, firstPageOriginalOrientation);
                firstPageOriginalOrientation = latestOrientation;

                this.NotifyCreationProgress(50, notifyPageIndex);
                var page = new BrPDLDataBlockPage(command.pageStart(printable.mWidth, printable.mHeight, printable.mDpi.Max),
                                                    command.pageEnd(), new BrSimplePDLFileInfo(printable.mDataFile),
                                                    null);
                pages.Add(page);
                streamBuilder.OnDataBlockCreated(page);
                this.NotifyImageCreated(page_index);
                if (notifyPageIndex < totalPages - 1)
                {
                    this.NotifyCreationProgress(100, notifyPageIndex);
                }
            }

            var blockEnd = new BrPDLDataBlockJob(command.jobEnd(), true);
            streamBuilder.OnDataBlockCreated(blockEnd);
            pages.Add(blockEnd);

            //Clone
            if ((parameters.collate == BrPrintCollate.ON) && parameters.copyCount > 1)
            {
                int pageCount = pages.Count;

                for (int x = parameters.copyCount, i = 1; i < x; i++)
                {
                    for (int j = 0; j < pageCount; j++)
                    {
                        streamBuilder.OnDataBlockCreated(pages[j]);
                    }

                    // If it copies, the job end code must be added. - carbon v1.6 Protocol  
                    streamBuilder.OnDataBlockCreated(new BrPDLDataBlockJob(command.jobEnd(), true));

                }
            }
            this.NotifyCreationProgress(100, notifyPageIndex);
        }

        private async Task<Tuple<PrintableData, BrPrintOrientation>> CreatePrintableDataAsync(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> printFiles, int file_count, IBrDirectoryInfo cacheDir, BrPrintOrientation firstOrientation)
        {
            /// Get image size that is to be sent to the printer
            int inputDpi = BrMode1030PCL.getOutputResolution(parameters);

            if (parameters.scale == BrPrintScale.CustomScaling &&
               parameters.customScaling != null)
            {
                // This is the same floating-point ratio as the blocking path. For example, 600 / 300 = 2.
                // After line 383 the ratio becomes 1 for later pages.
                double dpi = (double)inputDpi / parameters.resolution.Max;
                parameters.customScaling.ScaleX *= dpi;
                parameters.customScaling.ScaleY *= dpi;
            }
            parameters.resolution = new BrResolution(inputDpi, inputDpi);

            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }

            /// Create in 300 dpi / 600 dpi
            int imageOutputOrientation;
            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }
            int width = 0;
            int height = 0;

            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }
            GC.Collect();

            // The raster is produced off the calling thread. The width and height captured here
            // are assigned inside the lambda and are only read after the await completes.
            var grayArray = await Task.Run(() =>
            {
                using (IBrImage image = _imageCreator.CreatePrintableImage(
                                                            printFiles,
                                                            new BrPageImageParams(parameters, deviceSpec),
                                                            out imageOutputOrientation,
                                                            ref firstOrientation,
                                                            true, false, false, 1d))
                {
                    width = image.Width;
                    height = image.Height;
                    return image.CreateGray8Pixels().PixelsData;
                }
            });

            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }
            GC.Collect();

            // Compression also runs off the calling thread. The grayscale array it uses was filled
            // by the completed task above.
            var dataFile = await Task.Run(() => 
            {
                return BrMode1030Compression.CreateRasterData(grayArray, width, height, cacheDir);
            });

            if (this.IsCanceled())
            {
                throw new OperationCanceledException();
            }

            return new Tuple<PrintableData, BrPrintOrientation>(
                new PrintableData()
                {
                    mDpi = new BrResolution(inputDpi, inputDpi),
                    mWidth = width,
                    mHeight = height,
                    mDataFile = dataFile
                },
                firstOrientation);
        }

        /// <summary>
        /// This turns the scale mode into a custom scale at the ratio of output dpi to requested
        /// dpi. For example, 300 / 600 = 0.5.
        /// </summary>
        private static BrPageImageParams MakePrintImageParameters(BrPrintParameters param, BrDeviceSpec deviceSpec)
        {
            BrPageImageParams printParams = new BrPageImageParams(param, deviceSpec);

            if (param.scale == BrPrintScale.NoScaling)
            {
                int imageoutputResolution = BrMode1030PCL.getOutputResolution(param);

                int max = Math.Max(param.resolution.Width, param.resolution.Height);

                // The division is done in floating point, so ratios below 1 such as 0.5 are kept
                // instead of truncated.
                double scale_rate = (double)imageoutputResolution / max;

                printParams.CustomScaling = new BrPrintCustomScaling(scale_rate, scale_rate);

                printParams.ScalingType = BrPrintScale.CustomScaling;

            }
            else if (param.scale == BrPrintScale.NoScalingAtPrintableAreaCenter)
            {
                int imageoutputResolution = BrMode1030PCL.getOutputResolution(param);

                int max = Math.Max(param.resolution.Width, param.resolution.Height);

                double scale_rate = (double)imageoutputResolution / max;

                printParams.CustomScaling = new BrPrintCustomScaling(scale_rate, scale_rate,
                                                           BrHorizontalAlignment.Center, BrVerticalAlignment.Center);

                printParams.ScalingType = BrPrintScale.CustomScaling;

            }
            else if (printParams.ScalingType == BrPrintScale.CustomScaling)
            {
                int imageoutputResolution = BrMode1030PCL.getOutputResolution(param);

                int max = Math.Max(param.resolution.Width, param.resolution.Height);

                double scale_rate = (double)imageoutputResolution / max;

                if (param.customScaling != null)
                {
                    // In this branch the caller's parameters are scaled, not the returned image
                    // parameters.
                    param.customScaling.ScaleX *= scale_rate;
                    param.customScaling.ScaleY *= scale_rate;
                }
            }
            return printParams;
        }

        #region Internal PCL1030 Class

        /// <summary>
        /// Constructs the byte arrays for various types of commands and other data.
        ///      <br />      <br />
        /// </summary>
        public class BrMode1030PCL
        {
            /// <summary>
            /// The escape character followed by %-12345X is the universal exit sequence, which puts
            /// the printer into PJL mode before the job commands.
            /// </summary>
            const string PJL_JOB_START =
                "\u001B%-12345X@PJL\n";

            /// <summary>
            /// Placeholder {0:D} takes the integer resolution, {1} the OUTBIN name and {2} either
            /// an empty string or a full PJL line ending in a newline.
            /// </summary>
            const string PJL_JOB_PARAM =
                "@PJL SET RESOLUTION={0:D}\n" +     //output dots/inch
                            //OUTPUT RESOLUTION
                "@PJL SET OUTBIN={1}\n" +           //output bin            
                            //Output Bin
                "{2}" +                             //avoid Mailbox Full
                            //StandardOutputBinAt100PercentLoaded
                "@PJL SET ECONOMODE=OFF\n" +         //toner saver OFF
                            //N/A
                "@PJL ENTER LANGUAGE=PCL\n";        //enter PCL mode
            const string PJL_PCL_PARAM =
                "\u001B&u{0:D}D" +   //source resolution
                "\u001B*t{1:D}R" +   //destination resolution
                "\u001B&n8WdRegular" + // Do not specify the typeface (anything that doesn't exist is OK)

                "\u001B&l{2:D}H" +   //paper source
                            //Input Tray
                "\u001B&l{3:D}S" +   //2-side printing
                            //Duplex(Simplex,FlipOnShortEdge,FlipOnLongEdge)
                "\u001B&l{4:D}X" +   //number of copies                       
                            //Multicopy / CopyCount
                "\u001B&l{5:D}A";    //papersize
            //Media Size

            const string PJL_PAGE_START =
                "\u001B*b1030M";

            const string PJL_PAGE_END =
                "\u000C";

            /// <summary>
            /// The job end repeats the universal exit sequence around EOJ so the printer leaves PCL
            /// and closes the PJL job.
            /// </summary>
            const string PJL_JOB_END =
                "\u001B%-12345X@PJL EOJ \n" +
                "\u001B%-12345X";

            const int OUTPUT_RESOLUTION_HIGHQUALITY = 600;
            const int OUTPUT_RESOLUTION_NORMALQUALITY = 300;

            private BrDeviceSpec mPrinter;
            private BrPrintParameters mParameters;

            /// <summary>
            /// Initializes a new instance of the BrMode1030PCL class.
            ///      <br />      <br />
            /// </summary>
            /// <param name="printer">Device specification information. Is transferred by the constructor.
            ///      <br />      <br />
            /// </param>
            /// <param name="param">Print parameter information (BrPrintParameters). Is transferred by the constructor.
            ///      <br />      <br />
            /// </param>
            public BrMode1030PCL(BrDeviceSpec printer, BrPrintParameters param)
            {
                mPrinter = printer;
                mParameters = param;
            }

            /// <summary>
            /// Generates the array of byte for the commands to start the PCL data job.
            ///      <br />      <br />
            /// </summary>
            /// <returns>Array of byte for the commands to start the PCL data job.
            ///      <br />      <br />
            /// </returns>
            public byte[] jobStart()
            {
                int outputResolution = getOutputResolution(mParameters);

                //Multicopy
                int copyCount = mParameters.copyCount;

                // With collation on, the copies are produced by resending whole blocks, so the
                // PCL copy count must stay 1 or each page would be multiplied twice.
                if (mParameters.collate == BrPrintCollate.ON)
                {
                    // If Collate is turned on, the builder will create
                    // the copies, so we must specify 1 for copies here.
                    copyCount = 1;
                }

                //Duplex
                int duplex = 0;
                // The PCL duplex codes are 0 for simplex, 1 for long-edge and 2 for short-edge.
                switch (mParameters.duplex)
                {
                    case BrDuplex.Simplex:
                        duplex = 0;
                        break;
                    case BrDuplex.FlipOnShortEdge:
                        duplex = 2;
                        break;
                    case BrDuplex.FlipOnLongEdge:
                        duplex = 1;
                        break;
                }

                //Media Size
                int mediaSize = 26;
                switch (mParameters.paperSize)
                {
                    case BrMediaSize.ISO_A4:
                        mediaSize = 26;
                        break;
                    case BrMediaSize.ISO_A5:
                        mediaSize = 25;
                        break;
                    case BrMediaSize.JIS_B5:
                        mediaSize = 45;
                        break;
                    case BrMediaSize.NA_Legal:
                        mediaSize = 3;
                        break;
                    case BrMediaSize.NA_Letter:
                        mediaSize = 2;
                        break;
                }

                //Output Tray Mode
                string outputMode = "AUTO";
                switch (mParameters.outputTray)
                {
                    case BrPaperEjectionTray.Auto:
                        break;
                    case BrPaperEjectionTray.Tray1:
                        outputMode = "UPPER";
                        break;

                    case BrPaperEjectionTray.Mailbox1:
                        outputMode = "OPTIONALOUTPUTBIN1";
                        break;
                    case BrPaperEjectionTray.Mailbox2:
                        outputMode = "OPTIONALOUTPUTBIN2";
                        break;
                    case BrPaperEjectionTray.Mailbox3:
                        outputMode = "OPTIONALOUTPUTBIN3";
                        break;
                    case BrPaperEjectionTray.Mailbox4:
                        outputMode = "OPTIONALOUTPUTBIN4";
                        break;
                    case BrPaperEjectionTray.Mailbox5:
                        outputMode = "OPTIONALOUTPUTBIN5";
                        break;

                    case BrPaperEjectionTray.Mx_Stacker:
                        outputMode = "ALLSTACKER";
                        break;
                    case BrPaperEjectionTray.Mx_Sorter:
                        outputMode = "ALLSORTER";
                        break;

                    case BrPaperEjectionTray.SFL:
                        break;

                    case BrPaperEjectionTray.Undefined:
                        break;
                }
                // Avoid Mailbox Full
                string mailboxSettings = string.Empty;
                if (mParameters.useStandardTrayWhenFull == true)
                {
                    mailboxSettings = "@PJL SET AVOIDMAILBOXFULL=ON\n";
                }

                //Input Tray
                int inputtray = 7;
                switch (mParameters.inputTray)
                {
                    case BrPaperFeedingTray.AutoTray:
                        break;

                    case BrPaperFeedingTray.MPTray:
                        inputtray = 4;
                        break;

                    case BrPaperFeedingTray.Tray1:
                        inputtray = 1;
                        break;
                    case BrPaperFeedingTray.Tray2:
                        inputtray = 5;
                        break;
                    case BrPaperFeedingTray.Tray3:
                        inputtray = 8;
                        break;
                    case BrPaperFeedingTray.Tray4:
                        inputtray = 9;
                        break;
                    case BrPaperFeedingTray.Tray5:
                        inputtray = 10;
                        break;

                    case BrPaperFeedingTray.DefaultTray:
                        break;
                }

                string command = PJL_JOB_START;
                // The invariant culture keeps the numbers as plain ASCII digits whatever the
                // machine's locale.
                command += string.Format(CultureInfo.InvariantCulture.NumberFormat, PJL_JOB_PARAM,
                        outputResolution, outputMode, mailboxSettings);
                command += string.Format(CultureInfo.InvariantCulture.NumberFormat, PJL_PCL_PARAM,
                    outputResolution, outputResolution, inputtray,
                    duplex, copyCount, mediaSize);
                // Every character in the command is ASCII, so the UTF-8 bytes are the same as the
                // ASCII bytes.
                return Encoding.UTF8.GetBytes(command);
            }

            /// <summary>
            /// Generates the array of byte for the commands to end the PCL data job.
            ///      <br />      <br />
            /// </summary>
            /// <returns>Array of byte for the commands to end the PCL data job.
            ///      <br />      <br />
            /// </returns>
            public byte[] jobEnd()
            {
                return Encoding.UTF8.GetBytes(PJL_JOB_END);
            }

            /// <summary>
            /// Generates array of byte for the command to start the page of PCL data page.
            ///      <br />      <br />
            /// </summary>
            /// <returns>Array of byte for the command to start the page of PCL data page.
            ///      <br />      <br />
            /// </returns>
            /// <param name="imageWidth">Width of image.
            ///      <br />      <br />
            /// </param>
            /// <param name="imageHeight">Height of image.
            ///      <br />      <br />
            /// </param>
            /// <param name="dpi">DPI value.
            ///      <br />      <br />
            /// </param>
            public byte[] pageStart(int imageWidth, int imageHeight, int dpi)
            {
                // The width, height and dpi arguments do not affect the bytes; every page starts
                // with the same command.
                return Encoding.UTF8.GetBytes(PJL_PAGE_START);
            }

            /// <summary>
            /// Generates array of byte for the command to end PCL data page.
            ///      <br />      <br />
            /// </summary>
            /// <returns>Array of byte for the command to end PCL data page.
            ///      <br />      <br />
            /// </returns>
            public byte[] pageEnd()
            {
                return Encoding.UTF8.GetBytes(PJL_PAGE_END);
            }

            /// <summary>
            /// Generates an array of byte for the command to cancel PCL data.
            ///      <br />      <br />
            /// </summary>
            /// <returns>Array of byte for the command to cancel PCL data.
            ///      <br />      <br />
            /// </returns>
            public byte[] jobCancel()
            {
                // Cancelling sends the same bytes as a normal job end.
                return jobEnd();
            }

            /// <summary>
            /// Gets image resolution that is output to the device.
            ///      <br />      <br />
            /// </summary>
            /// <returns>Image resolution that is output to the device: 300 (normal image quality) or 600 (high image quality).
            ///      <br />      <br />
            /// </returns>
            /// <param name="param">Print parameter information (BrPrintParameters).
            ///      <br />      <br />
            /// </param>
            public static int getOutputResolution(BrPrintParameters param)
            {
                // Only Normal quality gives 300 dpi; every other quality value gives 600.
                if (param.quality == BrPrintOutputQuality.Normal)
                {
                    return OUTPUT_RESOLUTION_NORMALQUALITY;
                }
                return OUTPUT_RESOLUTION_HIGHQUALITY;
            }
        }
        #endregion
    }  
}
