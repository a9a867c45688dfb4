/*
 * Builds a PCL print job from rendered page image files. It groups images onto sheets according to
 * the layout count, renders each sheet through a shared page image creator and converts it to
 * 8-bit gray. BrMode1030Compression.CreateRasterData then writes the raster to a file in the cache
 * directory. The results are added to the stream builder in this order: a job-start block, one
 * page block per sheet, a job-end block, optional replays for collated copies, and finally a
 * cancel block. The synchronous and asynchronous paths produce the same block sequence; the async
 * one runs pixel conversion and raster creation on the thread pool. The nested RendatixMode1030PCL
 * class supplies every PJL/PCL byte sequence, driven by the same print parameters object that
 * CreatePrintableData rewrites.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rendatix.Imaging;
using Rendatix.Common;
using Rendatix.Common.DeviceControl;
using Rendatix.Common.Device;
using Rendatix.Common.Util;
using Rendatix.IO;

namespace Rendatix.DataBuilder
{
    // PDL for PCL (1030 mode)
    public class BrPDLPclBuilder : BrPrintPDLBuilderBase
    {
        /// <summary>
        /// One image creator is made in the constructor and reused for every sheet, in both the
        /// synchronous and asynchronous paths.
        /// </summary>
        BrPageImageCreator _imageCreator;

        // constructor
        internal BrPDLPclBuilder(BrDeviceSpec deviceSpec, BrPrintParameters printParams, IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
            : base(deviceSpec, printParams, callback, cacheDir)
        {
            _imageCreator = new BrPageImageCreator();
        }

        /// <summary>
        /// Both dimensions of the requested resolution must be at most 2400, and borderless margins
        /// are rejected before anything is added to the stream.
        /// </summary>
        protected override void BuildDataBlocksInternal(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> pageImages, IBrDirectoryInfo cacheDir, IBrPDLStreamBuilder streamBuilder)
        {
            // error check
            if (parameters.resolution.Width > 2400 || parameters.resolution.Height > 2400) throw new System.ArgumentException("Resolution is too large");
            if (parameters.margin == BrPrintMargin.Borderless) throw new System.ArgumentException("Borderless is not supported.");

            RendatixMode1030PCL mode1030 = new RendatixMode1030PCL(deviceSpec, parameters);

            // Keep copy pages for collating
            List<BrPDLDataBlock> pages = new List<BrPDLDataBlock>();

            // start job
            BrPDLDataBlockJob jobStart = new BrPDLDataBlockJob(mode1030.jobStart(), true);
            streamBuilder.AddDataBlock(jobStart);
            // Each block added to the stream is also kept in pages, so that collated copies can
            // replay the exact same sequence.
            pages.Add(jobStart);

            // The layout value is the number of images per sheet; for example, 5 images with
            // layout 2 give Ceiling(2.5) = 3 sheets, and the last sheet holds one image.
            int totalPages = (int)Math.Ceiling((double)pageImages.Count / (int)parameters.layout);
            BrPrintOrientation firstOrientation = parameters.pageOrientation;
            // Integer division gives each sheet an equal progress share; with 3 sheets each gets
            // 33, so sheet 2 starts at 66 and the last 1% is never reported.
            int progressDeltaMax = 100 / totalPages;
            // loop for pages
            for (int i = 0; i < totalPages; i++)
            {
                int progressStart = progressDeltaMax * i;
                // The 25, 50 and 100 sub-steps below are passed through this coordinator, which
                // receives the full range, this sheet's start and its share.
                BrValueCoordinator coordinator = new BrValueCoordinator(100, progressStart, progressDeltaMax);

                List<IBrFileInfo> printFiles = new List<IBrFileInfo>();
                for (int k = 0; k < (int)parameters.layout; k++)
                {
                    // Image index for slot k of sheet i; with layout 4, sheet 1, slot 2 uses
                    // pageImages[6].
                    int printfileIndex = (int)parameters.layout * i + k;
                    // Only the last sheet can run past the list, and it is printed with fewer
                    // images.
                    if (printfileIndex >= pageImages.Count)
                    {
                        break;
                    }
                    // A missing image aborts the whole build, even though the job-start block is
                    // already in the stream.
                    if (!pageImages[printfileIndex].Exists())
                    {
                        throw new System.IO.IOException("jLpr Error opening print file");
                    }
                    printFiles.Add(pageImages[printfileIndex]);
                }

                // Cancellation is reported by throwing IOException rather than by returning early.
                if (IsCanceled())
                {
                    throw new System.IO.IOException("Creation should not be continued more.");
                }

                // CreatePrintableData
                NotifyCreationProgress(coordinator.coordinateValueInRange(25));
                // firstOrientation is passed by reference, so any value the image creator writes
                // back is carried into the following sheets.
                PrintableData printable = CreatePrintableData(deviceSpec, parameters, printFiles, i, cacheDir, ref firstOrientation);
                NotifyCreationProgress(coordinator.coordinateValueInRange(50));

                // start page
                BrPDLDataBlockPage page = new BrPDLDataBlockPage(
                    mode1030.pageStart(printable.mWidth, printable.mHeight, printable.mDpi.Max), 
                    mode1030.pageEnd(),   
                    new BrSimplePDLFileInfo(printable.mDataFile), 
                    (byte[])null);
                pages.Add(page);

                streamBuilder.AddDataBlock(page);
                NotifyCreationProgress(coordinator.coordinateValueInRange(100));
            }

            // end job
            BrPDLDataBlockJob jobEnd = new BrPDLDataBlockJob(mode1030.jobEnd(), true);
            streamBuilder.AddDataBlock(jobEnd);
            pages.Add(jobEnd);

            // With collation, pages holds job start, every sheet and job end; for copyCount 3 and
            // 2 sheets, the 4 stored blocks are replayed twice. Each replay is followed by one
            // more job-end block, and the header's own copy count is forced to 1.
            if (parameters.collate == BrCollate.Collate && parameters.copyCount > 1)
            {
                // Additional collated pages
                int pageCountPerCopy = pages.Count;
                for (int copy = parameters.copyCount, copyIndex = 1; copyIndex < copy; copyIndex++)
                {
                    // page in the first copy
                    for (int i = 0; i < pageCountPerCopy; i++)
                    {
                        streamBuilder.AddDataBlock(pages[i]);
                    }

                    // EOJ
                    streamBuilder.AddDataBlock(new BrPDLDataBlockJob(mode1030.jobEnd(), true));
                }
            }

            // set cancel block
            streamBuilder.SetCancelBlock(new BrPDLDataBlockCancel(mode1030.jobCancel(), false));
        }

        /// <summary>
        /// Renders one sheet and writes its raster file. It overwrites parameters.resolution with
        /// the output resolution (300 for Normal quality, otherwise 600) before rendering, so the
        /// image is created at that resolution. The caller's parameters object keeps this value for
        /// later sheets.
        /// </summary>
        PrintableData CreatePrintableData(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> printFiles, int file_count, IBrDirectoryInfo cacheDir, ref BrPrintOrientation firstOrientation)
        {
            int inputDpi = RendatixMode1030PCL.getOutputResolution(parameters);
            parameters.resolution = new BrResolution(inputDpi, inputDpi);

            BrMediaSize paperSize = parameters.paperSize;

            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }
            int originalImageSampling;
            // BrPageImageParams is built from the already-updated parameters, so the new
            // resolution reaches the image creator.
            IBrImage bmp = _imageCreator.CreatePrintableImage(printFiles, new BrPageImageParams(parameters, deviceSpec),
                out originalImageSampling, ref firstOrientation, true , false, false);

            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }

            // The size is read before the using block disposes the image.
            int width = bmp.Width;
            int height = bmp.Height;

            byte[] grayArray = null;
            // The image is disposed as soon as the gray pixel array exists, so only the array is
            // held while the raster file is built.
            using (bmp)
            {
                grayArray = bmp.CreateGray8Pixels().PixelsData;
            }

            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }
            // A full collection is forced after the image is released and before raster creation
            // allocates.
            System.GC.Collect();

            // The gray array, with the width and height needed to interpret it, becomes a raster
            // file in the cache directory.
            IBrFileInfo printData = BrMode1030Compression.CreateRasterData(grayArray, width, height, cacheDir);

            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }

            PrintableData result = new PrintableData()
            {
                mDpi = new BrResolution(inputDpi, inputDpi),
                mWidth = width,
                mHeight = height,
                mDataFile = printData,
            };
            // The recorded resolution is the output resolution, not the one the caller first
            // requested.
            return result;
        }

        /// <summary>
        /// Follows the same block order and checks as the synchronous method. An async method
        /// cannot take ref parameters, so the orientation comes back in a tuple and is written to
        /// the local variable here.
        /// </summary>
        protected override async System.Threading.Tasks.Task BuildDataBlocksInternalAsync(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> pageImages, IBrDirectoryInfo cacheDir, IBrPDLStreamBuilder streamBuilder)
        {
            // error check
            if (parameters.resolution.Width > 2400 || parameters.resolution.Height > 2400) throw new System.ArgumentException("Resolution is too large");
            if (parameters.margin == BrPrintMargin.Borderless) throw new System.ArgumentException("Borderless is not supported.");

            RendatixMode1030PCL mode1030 = new RendatixMode1030PCL(deviceSpec, parameters);

            // Keep copy pages for collating
            List<BrPDLDataBlock> pages = new List<BrPDLDataBlock>();

            // start job
            BrPDLDataBlockJob jobStart = new BrPDLDataBlockJob(mode1030.jobStart(), true);
            streamBuilder.AddDataBlock(jobStart);
            pages.Add(jobStart);

            int totalPages = (int)Math.Ceiling((double)pageImages.Count / (int)parameters.layout);
            BrPrintOrientation firstOrientation = parameters.pageOrientation;
            int progressDeltaMax = 100 / totalPages;
            // loop for pages
            for (int page_index = 0; page_index < totalPages; page_index++)
            {
                int progressStart = progressDeltaMax * page_index;
                BrValueCoordinator coordinator = new BrValueCoordinator(100, progressStart, progressDeltaMax);

                List<IBrFileInfo> printFiles = new List<IBrFileInfo>();
                // The slot counter is declared outside the loop, but its final value is not read
                // afterwards.
                int layout;
                for (layout = 0; layout < (int)parameters.layout; layout++)
                {
                    int printfileIndex = (int)parameters.layout * page_index + layout;
                    if (printfileIndex >= pageImages.Count)
                    {
                        break;
                    }
                    if (!pageImages[printfileIndex].Exists())
                    {
                        throw new System.IO.IOException("jLpr Error opening print file");
                    }
                    printFiles.Add(pageImages[printfileIndex]);
                }

                if (IsCanceled())
                {
                    throw new System.IO.IOException("Creation should not be continued more.");
                }

                // CreatePrintableData
                NotifyCreationProgress(coordinator.coordinateValueInRange(25));
                Tuple<PrintableData, BrPrintOrientation> result = await CreatePrintableDataAsync(deviceSpec, parameters, printFiles, page_index, cacheDir, firstOrientation);
                PrintableData printable = result.Item1;
                // Storing Item2 keeps the orientation carried forward from sheet to sheet, as the
                // ref argument does in the synchronous path.
                firstOrientation = result.Item2;
                NotifyCreationProgress(coordinator.coordinateValueInRange(50));

                // start page
                BrPDLDataBlockPage page = new BrPDLDataBlockPage(
                    mode1030.pageStart(printable.mWidth, printable.mHeight, printable.mDpi.Max), 
                    mode1030.pageEnd(),   
                    new BrSimplePDLFileInfo(printable.mDataFile), 
                    (byte[])null);
                pages.Add(page);

                streamBuilder.AddDataBlock(page);
                NotifyCreationProgress(coordinator.coordinateValueInRange(100));
            }

            // end job
            BrPDLDataBlockJob jobEnd = new BrPDLDataBlockJob(mode1030.jobEnd(), true);
            streamBuilder.AddDataBlock(jobEnd);
            pages.Add(jobEnd);

            if (parameters.collate == BrCollate.Collate && parameters.copyCount > 1)
            {
                // Additional collated pages
                int pageCountPerCopy = pages.Count;
                for (int copy = parameters.copyCount, copyIndex = 1; copyIndex < copy; copyIndex++)
                {
                    // page in the first copy
                    for (int i = 0; i < pageCountPerCopy; i++)
                    {
                        streamBuilder.AddDataBlock(pages[i]);
                    }

                    // EOJ
                    streamBuilder.AddDataBlock(new BrPDLDataBlockJob(mode1030.jobEnd(), true));
                }
            }

            // set cancel block
            streamBuilder.SetCancelBlock(new BrPDLDataBlockCancel(mode1030.jobCancel(), false));
        }

        /// <summary>
        /// Does the same work as CreatePrintableData, including rewriting parameters.resolution,
        /// but moves gray conversion and raster creation onto the thread pool. The possibly updated
        /// orientation is returned with the result.
        /// </summary>
        private async System.Threading.Tasks.Task<Tuple<PrintableData, BrPrintOrientation>> CreatePrintableDataAsync(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> printFiles, int file_count, IBrDirectoryInfo cacheDir, BrPrintOrientation firstOrientation)
        {
            int inputDpi = RendatixMode1030PCL.getOutputResolution(parameters);
            parameters.resolution = new BrResolution(inputDpi, inputDpi);

            BrMediaSize paperSize = parameters.paperSize;

            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }
            int originalImageSampling;
            // Here ref updates only this method's parameter copy; the tuple at the end hands that
            // value back.
            IBrImage bmp = _imageCreator.CreatePrintableImage(printFiles, new BrPageImageParams(parameters, deviceSpec),
                out originalImageSampling, ref firstOrientation, true, false, false);

            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }

            int width = bmp.Width;
            int height = bmp.Height;

            byte[] grayArray = null;

            // Unlike the synchronous path, this check runs while the image is still undisposed;
            // disposal happens inside the task below.
            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }
            System.GC.Collect();

            // The image is disposed on the worker thread right after conversion, and PixelsData is
            // read from the pixel object, which outlives the image.
            grayArray = await System.Threading.Tasks.Task.Run(() =>
            {
                BrPixels pixels = null;
                using (bmp)
                {
                    pixels = bmp.CreateGray8Pixels();
                }

                return pixels.PixelsData;
            });

            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }
            // A second forced collection runs between conversion and raster creation.
            System.GC.Collect();

            // The lambda captures the gray array, the width, the height and the cache directory.
            IBrFileInfo printData = await System.Threading.Tasks.Task.Run(() => BrMode1030Compression.CreateRasterData(grayArray, width, height, cacheDir));

            if (this.IsCanceled())
            {
                throw new System.IO.IOException("Creation should not be continued more.");
            }

            PrintableData result = new PrintableData()
            {
                mDpi = new BrResolution(inputDpi, inputDpi),
                mWidth = width,
                mHeight = height,
                mDataFile = printData,
            };
            return new Tuple<PrintableData, BrPrintOrientation>(result, firstOrientation);
        }
        /// <summary>
        /// Turns the scaling mode into a custom scale equal to output resolution divided by input
        /// resolution. For example, Normal quality (300) with a 600×600 request gives 0.5.
        /// </summary>
        private static BrPageImageParams MakePrintImageParameters(BrPrintParameters param, BrDeviceSpec deviceSpec)
        {
            BrPageImageParams printParams = new BrPageImageParams(param, deviceSpec);

            if (param.scale == BrPrintScale.ScalingFitsToPrintableArea)
            {
                // 解像度に合わせて再倍率
                int outputDpi = RendatixMode1030PCL.getOutputResolution(param);
                // The larger axis is taken, so a 600×300 request counts as 600.
                int inputDpi = Math.Max(param.resolution.Width, param.resolution.Height);
                double customScale = (double)outputDpi / (double)inputDpi;

                printParams.CustomScaling = new BrPrintCustomScaling(customScale, customScale);
                printParams.ScalingType = BrPrintScale.CustomScaling;
            }
            else if (param.scale == BrPrintScale.NoScalingAtPrintableAreaCenter)
            {
                // 解像度に合わせて倍率変更
                int outputDpi = RendatixMode1030PCL.getOutputResolution(param);
                int inputDpi = Math.Max(param.resolution.Width, param.resolution.Height);
                double customScale = (double)outputDpi / (double)inputDpi;

                // Same factor as the fit case, but the image is centred both horizontally and
                // vertically.
                printParams.CustomScaling = new BrPrintCustomScaling(customScale, customScale, BrHorizontalAlignment.Center, BrVerticalAlignment.Center);
                printParams.ScalingType = BrPrintScale.CustomScaling;
            }
            else if (printParams.ScalingType == BrPrintScale.CustomScaling)
            {
                // 解像度に合わせて再倍率
                int outputDpi = RendatixMode1030PCL.getOutputResolution(param);
                int inputDpi = Math.Max(param.resolution.Width, param.resolution.Height);
                double customScale = (double)outputDpi / (double)inputDpi;
                // The factor multiplies param.customScaling in place, changing the caller's
                // object, so each call compounds it. printParams is returned without this factor.
                if (param.customScaling != null)
                {
                    param.customScaling.ScaleX *= customScale;
                    param.customScaling.ScaleY *= customScale;
                }
            }

            return printParams;
        }

        // Mode 1030 PCL driver

        public class RendatixMode1030PCL
        {
            const string PJL_JOB_START =
            "\x1B%-12345X" +
            "@PJL\n";
            /// <summary>
            /// Placeholder 0 is the output resolution; the last line switches the printer into PCL.
            /// </summary>
            const string PJL_JOB_PARAM =
            "@PJL SET RESOLUTION={0:D}\n" +
            "@PJL SET ECONOMODE=OFF\n" +
            "@PJL SET FUNCTYPE=IPRINT\n" +
            "@PJL ENTER LANGUAGE=PCL\n";
            /// <summary>
            /// Placeholders 0 and 1 both receive the output resolution, 2 the duplex code, 3 the
            /// copy count and 4 the paper size code.
            /// </summary>
            const string PJL_PCL_PARAM =
            "\x1B&u{0:D}D" +				//Default print density
            "\x1B*t{1:D}R" +				//Default print resolution
            "\x1B&n8WdRegular" +			//Print font name
            "\x1B&l7H" +					//Paper source
            "\x1B&l{2:D}S" +				//One-sided printing(0(SIMPLEX),1(LONG_EDGE),2(SHORT_EDGE)) 
            "\x1B&l{3:D}X" +				//Number of copies(1～99)
            "\x1B&l{4:D}A";				//Paper size
            /// <summary>
            /// PCL raster compression command with method 1030, sent at the start of every page.
            /// </summary>
            const string PJL_PAGE_START =
            "\x1B*b1030M";
            const string PJL_PAGE_END =
            "\x0C";			//Form feed
            /// <summary>
            /// Sends the PJL end-of-job command between two Universal Exit Language escapes.
            /// </summary>
            const string PJL_JOB_END =
            "\x1B%-12345X@PJL EOJ \n" +
            "\x1B%-12345X\n";

            /// <summary>
            /// Used for every quality other than Normal.
            /// </summary>
            const int OUTPUT_RESOLUTION_HIGHQUALITY = 600;
            const int OUTPUT_RESOLUTION_NORMALQUALITY = 300;

            /// <summary>
            /// These are references, so any change made to the parameters after construction is
            /// seen when the bytes are built.
            /// </summary>
            Rendatix.Common.BrDeviceSpec mPrinter;
            Rendatix.Common.DeviceControl.BrPrintParameters mParameters;

            public RendatixMode1030PCL(BrDeviceSpec printer, BrPrintParameters param)
            {
                mPrinter = printer;
                mParameters = param;
            }

            public byte[] jobStart()
            {
                // Resolution appears in both the PJL and PCL settings.
                int outputResolution = BrPDLPclBuilder.RendatixMode1030PCL.getOutputResolution(mParameters);
                int copyCount = mParameters.copyCount;
                // When collating, the builder replays the job blocks once per copy, so the header
                // must ask for a single copy.
                if (mParameters.collate == BrCollate.Collate) copyCount = 1; // same copies will be created

                // Any duplex value other than the two flip modes is sent as simplex (0).
                int duplex = 0;
                switch (mParameters.duplex)
                {
                    case BrDuplex.FlipOnShortEdge:
                        duplex = 2;
                        break;
                    case BrDuplex.FlipOnLongEdge:
                        duplex = 1;
                        break;
                    case BrDuplex.Simplex:
                    default:
                        duplex = 0;
                        break;
                }

                //Set paper size to A4 (ISO_A4)
                int paperSize = 26;
                switch (mParameters.paperSize)
                {
                    case BrMediaSize.NA_Letter:
                        paperSize = 2;
                        break;
                    case BrMediaSize.NA_Legal:
                        paperSize = 3;
                        break;
                    case BrMediaSize.JIS_B5:
                        paperSize = 45;
                        break;
                    case BrMediaSize.ISO_A5:
                        paperSize = 25;
                        break;
                    case BrMediaSize.ISO_A4:
                        paperSize = 26;
                        break;
                }

                //ジョブ抽出とPCLパラメータ抽出
                //dpi and copy count
                string data = PJL_JOB_START;
                // Invariant number formatting keeps the digits free of culture-specific forms.
                data += string.Format(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, PJL_JOB_PARAM, outputResolution);
                data += string.Format(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, PJL_PCL_PARAM,
                    outputResolution, outputResolution, duplex, copyCount, paperSize);
                // Every character in these templates is ASCII, so UTF-8 gives one byte per
                // character.
                return System.Text.Encoding.UTF8.GetBytes(data);
            }
            public byte[] jobEnd()
            {
                return System.Text.Encoding.UTF8.GetBytes(PJL_JOB_END);
            }
            /// <summary>
            /// Width, height and dpi are ignored; the page start is a fixed sequence.
            /// </summary>
            public byte[] pageStart(int imageWidth, int imageHeight, int dpi)
            {
                return System.Text.Encoding.UTF8.GetBytes(PJL_PAGE_START);
            }
            public byte[] pageEnd()
            {
                return System.Text.Encoding.UTF8.GetBytes(PJL_PAGE_END);
            }
            /// <summary>
            /// A cancelled job is closed with the normal end-of-job bytes.
            /// </summary>
            public byte[] jobCancel()
            {
                return jobEnd();
            }
            /// <summary>
            /// Normal quality gives 300; every other quality value gives 600.
            /// </summary>
            public static int getOutputResolution(BrPrintParameters param)
            {
                if (param.quality == Rendatix.Common.Device.BrPrintQuality.Normal)
                {
                    return OUTPUT_RESOLUTION_NORMALQUALITY;
                }
                else
                {
                    return OUTPUT_RESOLUTION_HIGHQUALITY;
                }
            }
        }
    }
}
