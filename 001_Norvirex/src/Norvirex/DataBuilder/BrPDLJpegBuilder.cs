/*
 * Builds a JPEG print job as a sequence of data blocks and hands each block to a stream-builder
 * callback as soon as it is made. For each group of `layout` source images, it composes one page
 * image, rotates it for some encodings and duplex sides, and saves it as JPEG. It then re-chunks
 * that JPEG behind 4-byte headers and frames it with page-start and page-end bytes from the nested
 * command class. Copies, collation and a blank filler page for odd-length duplex jobs are produced
 * by re-emitting page blocks already made. The command class keeps mutable byte templates that
 * jobStart and pageStart patch in place, so jobStart must run before any pageStart, and every
 * pageStart advances a shared page counter. The constraint class turns device-reported resolution
 * per media and quality into the small resolution codes that jobStart writes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Drawing.Imaging;

using Norvirex.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.Common.Device;
using static Norvirex.Common.BrDeviceMasterData;
using Norvirex.IO;
using Norvirex.Imaging;
using Norvirex.Common.Util;

namespace Norvirex.DataBuilder
{
	/// <summary>
	/// This class is used to create a PDL data stream for jpeg printing.
	/// Mainly, each PDL protocol data and JPEG data are combined according to the following specific rules
	/// *** protocol  <- RendatixJpegCommand class.
	/// *** JPEG data <- BrPageImageCreator class.
	/// </summary>
	public class BrPDLJpegBuilder : BrPrintPDLBuilderBase
	{
        #region Members

        private const double COLOR_CHANNEL = 3;
        private const double ENOUGH_MEMORY_MB_FOR_IMAGE = 32;
#pragma warning disable 0414
        private const int ARG = 2;
#pragma warning restore 0414

		private readonly BrPageImageCreator _imageCreator = new BrPageImageCreator();

        #endregion

        #region Construction and Destruction

        internal BrPDLJpegBuilder(BrDeviceSpec deviceSpec, BrPrintParameters printParams, IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
            : base(deviceSpec, printParams, callback, cacheDir)
        {
        }

        #endregion

        #region IPrintPDLBuilder members

        /// <summary>
        /// A PDL data stream is created.
        /// </summary>
        /// <param name="deviceSpec">A device information of the target device</param>
        /// <param name="parameters">A printing environment information</param>
        /// <param name="imagesList">An image file for usage</param>
        /// <param name="cacheDir">temp directory</param>
        /// <param name="streamBuilder">A PDL stream builder.</param>
        protected override void BuildDataBlocksInternal(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> imagesList, IBrDirectoryInfo cacheDir, IBrPDLDataBlockCreateCallback streamBuilder)
        {
            // One command instance serves the whole job. Its page counter keeps counting across
            // every pageStart call below, including the filler page, so the duplex side bytes
            // alternate over the entire job rather than restarting per page.
            RendatixJpegCommand cmd = new RendatixJpegCommand(deviceSpec, parameters);

            // create job start data block
            streamBuilder.OnDataBlockCreated(new BrPDLDataBlockJob(cmd.jobStart()));

            // These hold the most recent page's pixel size and resolution. They are used only to
            // size the blank filler page added after the loop for odd-length duplex jobs.
            int width = 0;
            int height = 0;
            BrResolution dpi = new BrResolution(0, 0);

            // Holds only the original page blocks, never the copies. Index arithmetic such as
            // Count - 2 and Count - 1 below therefore always points at the latest front and back
            // originals.
            List<BrPDLDataBlock> pageDataBlocks = new List<BrPDLDataBlock>();

            // Ceiling division groups the images into pages of `layout` each. For example, 5
            // images with layout 2 gives ceil(2.5) = 3 pages, and the last page gets a single
            // image. An empty list gives 0 pages and is rejected.
            int pageCount = (int)Math.Ceiling((double)imagesList.Count / (int)parameters.layout);
            if (pageCount < 1)
            {
                throw (new IOException("No source image."));
            }

            // Passed by ref into every CreatePrintableData call, so whatever value the image
            // creator leaves in it is what the next page receives.
            BrPrintOrientation firstOrientation = parameters.pageOrientation;

            // Integer share of the 0–100 progress range for each page. With 3 pages it is 33, so
            // pages begin at 0, 33 and 66, and the truncated remainder is never assigned to any
            // page.
            int rangeCoefficient = 100 / pageCount; //to start the next process with a new begin value
           
            for (int pageNo = 0; pageNo < pageCount; pageNo++)
            {
                int coordinateBegin = rangeCoefficient * pageNo;
                BrValueCoordinator progressPosition = new BrValueCoordinator(100, coordinateBegin, rangeCoefficient);

                List<IBrFileInfo> files = new List<IBrFileInfo>();
                // The source index is layout * pageNo + pos. With layout 4, page 1 takes indices 4
                // to 7. The loop stops early at the end of the list, so only the last page can
                // hold fewer images.
                for (int pos = 0; pos < (int)parameters.layout; pos++)
                {
                    int index = (int)parameters.layout * pageNo + pos;
                    if (index >= imagesList.Count)
                    {
                        break;
                    }

                    // A missing file aborts the whole build with an IOException. Blocks for
                    // earlier pages have already been passed to the callback by then.
                    if (!imagesList[index].Exists())
                    {
                        throw (new IOException("jLpr Error opening print file"));
                    }

                    files.Add(imagesList[index]);
                }

                // Cancellation is checked after the files are gathered and before the costly
                // composition step, which checks again internally.
                if (IsCanceled())
                {
                    throw (new IOException("Creation should not be continued more."));
                }

                // Progress is reported at 25, 50 and 100 points of this page's slice: before
                // composing, after composing and after emitting.
                NotifyCreationProgress(progressPosition.coordinateValueInRange(25), pageNo);

                // pageNo is passed as the file_count argument, and CreatePrintableData uses its
                // parity to choose rotations for short-edge duplex.
                PrintableData printableData = CreatePrintableData(deviceSpec, parameters, files, pageNo, cacheDir, ref firstOrientation);

                NotifyCreationProgress(progressPosition.coordinateValueInRange(50), pageNo);

                // create page start & end
                BrPDLDataBlockPage pageDataBlock = new BrPDLDataBlockPage(
                        cmd.pageStart(printableData.mWidth, printableData.mHeight, printableData.mDpi),
						cmd.pageEnd(),
                        new BrSimplePDLFileInfo(printableData.mDataFile));

                // The block just built combines pageStart bytes (computed once per original page,
                // which advances the duplex counter), pageEnd bytes and the chunk-wrapped JPEG. It
                // is recorded so later copy passes can clone it without calling pageStart again.
                pageDataBlocks.Add(pageDataBlock);

                // The block is emitted immediately, so the consumer receives pages one at a time
                // instead of after the whole job is composed.
                streamBuilder.OnDataBlockCreated(pageDataBlock);

                NotifyCreationProgress(progressPosition.coordinateValueInRange(100), pageNo);

                // Overwritten on every page, so after the loop these hold the last page's values.
                dpi = printableData.mDpi;
                width = printableData.mWidth;
                height = printableData.mHeight;

                // process each copycount here if collation is OFF and pageData is normal (normal includes Duplex OFF). 
                if (parameters.collate == BrPrintCollate.OFF)
                {
                    // Uncollated simplex: the same page is repeated copyCount - 1 times right
                    // after itself. For example, copyCount 3 yields page 0, 0, 0, then 1, 1, 1. A
                    // copyCount of 1 or less adds nothing.
                    if (parameters.duplex == BrDuplex.Simplex)
                    {
                        for (int j = 1; j < parameters.copyCount; j++)
                        {
                            streamBuilder.OnDataBlockCreated(new BrPDLDataBlockPage(pageDataBlock));
                        }
                    }
                    else if (pageNo % 2 == 1)
                    {
                        // Uncollated duplex: copies wait until an odd pageNo completes a sheet.
                        // The front and back are then repeated as a pair, so pages 0 and 1 with
                        // copyCount 2 are emitted as 0, 1, 0, 1.
                        for (int j = 1; j < parameters.copyCount; j++)
                        {
                            // Because pageDataBlocks holds only originals, Count - 2 and Count - 1
                            // are this sheet's front and back even after earlier copies were
                            // emitted.
                            streamBuilder.OnDataBlockCreated(new BrPDLDataBlockPage(pageDataBlocks[pageDataBlocks.Count - 2] as BrPDLDataBlockPage));
                            streamBuilder.OnDataBlockCreated(new BrPDLDataBlockPage(pageDataBlocks[pageDataBlocks.Count - 1] as BrPDLDataBlockPage));
                        }
                    }
                }
            }

            // notice odd page for duplex ...
            // PJL code does this by itself...
            if (parameters.duplex != BrDuplex.Simplex && pageCount % 2 == 1)
            {
                // An odd page count in duplex leaves the last sheet without a back page. Only
                // these three encodings get a real blank JPEG page to fill it. Other encodings add
                // no page here.
                if (parameters.encoding == BrPrinterPDL.Jpeg_BHS13 ||
                    parameters.encoding == BrPrinterPDL.BrCommonPDL_ManualPageFlip ||
                    parameters.encoding == BrPrinterPDL.BrCommonPDL_AutoPageFlip)
                {
                    // The filler JPEG gets its own randomly named file in the cache directory,
                    // like every other intermediate file.
                    IBrFileInfo whiteJpeg = cacheDir.CreateNewFile(Path.GetRandomFileName());

                    // Create WhiteJpeg
                    BrPageImageCreator imageCreator = new BrPageImageCreator();
                    // The blank image takes the last real page's width and height, and its page
                    // header below uses that page's dpi, so the filler matches the sheet it
                    // completes.
                    imageCreator.CreateWhiteJpeg(width, height, whiteJpeg);
                    // The filler goes through the same chunk wrapping as the real pages, so its
                    // data has the same layout.
                    IBrFileInfo commandJpegFile = MakeCommandJpegFile(whiteJpeg, cacheDir);

                    BrPDLDataBlockPage lastEmptyPageDataBlock = new BrPDLDataBlockPage(
                        cmd.pageStart(width, height, dpi),
						cmd.pageEnd(),
                        new BrSimplePDLFileInfo(commandJpegFile));
                    // This pageStart call also advances the command's page counter, so the filler
                    // gets the duplex side byte that follows the last real page.
                    streamBuilder.OnDataBlockCreated(lastEmptyPageDataBlock);
                    // Adding the filler to the list means the collated copy pass and the pair
                    // repetition below both include it.
                    pageDataBlocks.Add(lastEmptyPageDataBlock);
                }

                // The loop only repeats pairs after odd pageNo values, so the last unpaired page
                // has no copies yet. With a filler, the pair repeated here is the last real page
                // plus the filler. Without one, the two most recent originals are repeated, or the
                // only block for a single-page job.
                if (parameters.collate == BrPrintCollate.OFF)
                {
                    for (int j = 1; j < parameters.copyCount; j++)
                    {
                        if (pageDataBlocks.Count < 2)
                        {
                            streamBuilder.OnDataBlockCreated(new BrPDLDataBlockPage(pageDataBlocks[0] as BrPDLDataBlockPage));
                        }
                        else
                        {
                            streamBuilder.OnDataBlockCreated(new BrPDLDataBlockPage(pageDataBlocks[pageDataBlocks.Count - 2] as BrPDLDataBlockPage));
                            streamBuilder.OnDataBlockCreated(new BrPDLDataBlockPage(pageDataBlocks[pageDataBlocks.Count - 1] as BrPDLDataBlockPage));
                        }
                    }
                }
            }

            // process each copycount here if collation is ON
            if (parameters.collate == BrPrintCollate.ON)
            {
                // Collated copies replay every original block in order, including any filler,
                // copyCount - 1 more times. For example, 3 blocks with copyCount 2 emit 6 page
                // blocks in total. The count is captured first so the replay covers only the
                // originals.
                int blockCount = pageDataBlocks.Count;
                int copyCount = parameters.copyCount;
				for (int i = 1; i < copyCount; i++)
                {
                    for (int j = 0; j < blockCount; j++)
                    {
                        streamBuilder.OnDataBlockCreated(new BrPDLDataBlockPage(pageDataBlocks[j] as BrPDLDataBlockPage));
                    }
                }
            }

            // create job end datablock
            streamBuilder.OnDataBlockCreated(new BrPDLDataBlockJob(cmd.jobEnd()));

            // create a cancel command on a data stream.
            streamBuilder.InitializeForProcessCancel(new BrPDLDataBlockCancel(cmd.jobCancel(), true));
        }

        /// <summary>
        /// make a background image of jpeg
        /// </summary>
        /// <param name="deviceSpec"></param>
        /// <param name="parameters"></param>
        /// <param name="printFiles"></param>
        /// <param name="file_count"></param>
        /// <param name="cacheDir"></param>
        /// <param name="firstOrientation"></param>
        /// <returns></returns>
        private PrintableData CreatePrintableData(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> printFiles, int file_count, IBrDirectoryInfo cacheDir, ref BrPrintOrientation firstOrientation)
        {
            // use maximum dpi
            parameters.resolution = new BrResolution(parameters.resolution.Max, parameters.resolution.Max);
            // The resolution set just above is written into the shared parameters object. Every
            // later page, and the mDpi returned below, therefore sees the square maximum
            // resolution.
            BrMediaSize mediaSize = parameters.paperSize;

            // get printable area
            BrPaper.PaperSizes[mediaSize].GetPrintableArea(
                deviceSpec.PrinterSpec.PrinterType,
                parameters.margin);

            // A fresh image creator is made for each page. The image it returns is disposed when
            // the using block ends, after the JPEG has been saved.
            BrPageImageCreator jpegCreator = new BrPageImageCreator();

            // Cancellation is checked before composition, between composition and rotation, and
            // again after saving, so a cancelled job stops at the nearest step.
            if (IsCanceled())
            {
                throw(new IOException("Creation should not be continued more."));
            }

            int imageMaxWidth;
            // Composes all files of this page into one image object. The remaining steps rotate
            // that image, read its size and save it as JPEG.
            using (IBrImage image = jpegCreator.CreatePrintableImage(
                printFiles,
                new BrPageImageParams(parameters, deviceSpec),
                out imageMaxWidth, 
                ref firstOrientation,
                true, false, false))
            {
                // These stay at their defaults only if an exception leaves the try block, and in
                // that case the method does not return normally.
                IBrFileInfo dataFile = null;
                int width = 0;
                int height = 0;

                if (IsCanceled())
                {
                    throw (new IOException("Creation should not be continued more."));
                }

                try
                {                   
                    // create data jpeg
                    if (parameters.encoding == BrPrinterPDL.Jpeg_BHS13)
                    {
                        // For BHS13 on these four paper sizes, every page is turned 90 degrees,
                        // except pages with an odd pageNo under short-edge duplex, which are
                        // turned 270. For example, pageNo 1 with FlipOnShortEdge gets 270. Other
                        // sizes are not rotated.
                        if (mediaSize == BrMediaSize.NA_Letter ||
                            mediaSize == BrMediaSize.ISO_A4 ||
                            mediaSize == BrMediaSize.JIS_B5 ||
                            mediaSize == BrMediaSize.ISO_B5)
                        {
                            if (parameters.duplex == BrDuplex.FlipOnShortEdge && file_count % 2 != 0)
                            {
                                jpegCreator.RotateImage(image, 270);
                            }
                            else
                            {
                                jpegCreator.RotateImage(image, 90);
                            }
                        }
                    }
                    else if (parameters.encoding == BrPrinterPDL.BrCommonPDL_ManualPageFlip)
                    {
                        // For ManualPageFlip, only odd pageNo pages under short-edge duplex are
                        // turned 180 degrees. AutoPageFlip and the remaining encodings get no
                        // rotation here.
                        if (parameters.duplex == BrDuplex.FlipOnShortEdge && file_count % 2 != 0)
                        {
                            jpegCreator.RotateImage(image, 180);
                        }
                    }

                    if (IsCanceled())
                    {
                        throw (new IOException("Creation should not be continued more."));
                    }

                    // Width and height are read after any rotation, so pageStart receives the
                    // dimensions of the image exactly as it is saved.
                    width = image.Width;
                    height = image.Height;
                    dataFile = cacheDir.CreateNewFile(Path.GetRandomFileName());

                    // The image is saved as JPEG at quality 100 into a new cache file. The later
                    // chunk wrapping copies this file byte for byte.
                    image.SaveTo(dataFile, BrImageFormat.JPEG, 100);

                    if (IsCanceled())
                    {
                        throw (new IOException("Creation should not be continued more."));
                    }
                }
                catch (OutOfMemoryException outOfMemoryException)
                {
                    throw outOfMemoryException;
                }

                PrintableData data = new PrintableData();
                // The returned data points at the chunk-wrapped copy, not at the plain JPEG saved
                // above.
                data.mDataFile = MakeCommandJpegFile(dataFile, cacheDir);
                // This is the square maximum resolution set at the top, and it must be one of the
                // pairs initPage accepts.
                data.mDpi = parameters.resolution;
                data.mWidth = width;
                data.mHeight = height;

                return data;
            }
        }

        /// <summary>
        /// Runs the synchronous build on a thread-pool thread. Every callback on streamBuilder
        /// therefore happens off the caller's thread, and ConfigureAwait(false) keeps the
        /// continuation off the captured context.
        /// </summary>
        protected override async Task BuildDataBlocksInternalAsync(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> imagesList, IBrDirectoryInfo cacheDir, IBrPDLDataBlockCreateCallback streamBuilder)
        {
            await Task.Run(() => BuildDataBlocksInternal(deviceSpec, parameters, imagesList, cacheDir, streamBuilder)).ConfigureAwait(false);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Command added to the header of the jpeg file
        /// </summary>
        /// <param name="jpegFileInfo">A source of the jpeg file</param>
        /// <param name="cacheDir">temp area</param>
        /// <returns>A file of the created jpeg</returns>
        private IBrFileInfo MakeCommandJpegFile(IBrFileInfo jpegFileInfo, IBrDirectoryInfo cacheDir)
        {
            // Bytes 1 and 2 of this header are rewritten per chunk with the chunk length, low byte
            // first, and byte 3 stays zero. A full 4096-byte chunk gets 0x00, 0x10, and a final
            // 1000-byte chunk gets 0xE8, 0x03. The first byte matches the first byte of the
            // page-end bytes.
            byte[] header = { 0x47, 0, 0, 0 };

            IBrFileInfo commandJpegFileInfo = cacheDir.CreateNewFile(Path.GetRandomFileName());

            // The target was just created in the cache directory and is written from its start, so
            // each output holds only the chunks produced here.
            using (Stream outStream = commandJpegFileInfo.Open(BrFileMode.Open))
            {
                using (Stream original = jpegFileInfo.OpenRead())
                {
                    int size = 0;
                    byte[] buf = new byte[4096];
                    // The header uses the count that Read actually returned, so a short read still
                    // produces a correct chunk. An empty source produces an empty output file with
                    // no headers.
                    while ((size = original.Read(buf, 0, 4096)) > 0)
                    {
                        header[1] = (byte)(size % 256);
                        header[2] = (byte)(size / 256);
                        outStream.Write(header, 0, 4);
                        outStream.Write(buf, 0, size);
                        // Flushing after every chunk makes each header and its data reach the file
                        // before the next read.
                        outStream.Flush();
                    }
                }
            }

            return commandJpegFileInfo;
        }

        #endregion

        #region Inner classes

        /// <summary>
        /// Create PDL Jpeg protocol stream.
        /// </summary>    
        public class RendatixJpegCommand
        {
            private BrDeviceSpec mdeviceSpec;
            /// <summary>
            /// Each template array is patched in place by initJob and initPage at the indexes
            /// marked in the trailing comments. readonly fixes only the reference, so patched
            /// values persist between calls on the same instance.
            /// </summary>
            private readonly byte[] mJobIn =
            {
                0x1B, 0x7C, 0x02, 0x00, 0x0B      // [0] [1] [2] [3] [4]
            };

            private readonly byte[] mPrinterInit =
            {
                0x1B, 0x40                        // [0]
            };

            /// <summary>
            /// Indexes 1 and 2 are set by initJob from the encoding and media type, or from the
            /// constrained resolution codes for the page-flip encodings.
            /// </summary>
            private readonly byte[] mDocumentResolution =
            {
                0x52, 0x02, 0x02                  // [0] [1] [2]
            };

            /// <summary>
            /// Indexes 1 and 2 are set by initPage from the page's dpi pair before every pageStart
            /// write.
            /// </summary>
            private readonly byte[] mInputResolution =
            {
                0x71, 0x01, 0x01                  // [0] [1] [2]
            };

            /// <summary>
            /// The four bytes after the first are replaced in initPage with the width and height as
            /// 16-bit values, low byte first, so the initial bytes never reach the output.
            /// </summary>
            private readonly byte[] mInputImagePixel =
            {
                0x70, 0x12, 0x34, 0x56, 0x78      // [0] [1] [2] [3] [4]
            };

            /// <summary>
            /// Index 1 is patched for monochrome jobs and for the page-flip encodings. In
            /// non-page-flip colour jobs the initial value is written as-is.
            /// </summary>
            private readonly byte[] mSetColor =
            {
                0x49, 0x31                        // [0] [1]
            };

            /// <summary>
            /// Index 1 is changed only for the page-flip encodings.
            /// </summary>
            private readonly byte[] mPrintDirection =
            {
                0x44, 0x00                        // [0] [1]  
            };

            /// <summary>
            /// Not patched by this class, and pageStart omits it entirely for the page-flip
            /// encodings.
            /// </summary>
            private readonly byte[] mPaperThickness =
            {
                0x4E, 0x04, 0x00                  // [0] [1] [2]
            };

            /// <summary>
            /// Index 2 follows the media type in initJob. Media types not listed there keep the
            /// initial value.
            /// </summary>
            private readonly byte[] mPaperKind =
            {
                0x4E, 0x05, 0x00                  // [0] [1] [2]
            };

            /// <summary>
            /// Never patched here. It is written on every page unchanged.
            /// </summary>
            private readonly byte[] mTray =
            {
                0x54, 0x03                        // [0] [1]
            };

            /// <summary>
            /// Index 1 is set from the paper size in initJob. Sizes missing from that switch keep
            /// the initial value.
            /// </summary>
            private readonly byte[] mPaperSize =
            {
                0x73, 0x01                        // [0] [1]
            };

            /// <summary>
            /// After the first byte come four two-byte values, low byte first. initJob sets all
            /// four to the same pair, chosen by whether the margin is borderless.
            /// </summary>
            private readonly byte[] mPaperMargin =
            {
                0x53, 0x46, 0x00, 0x46, 0x00, 0x46, 0x00, 0x46, 0x00
            };

            /// <summary>
            /// Index 1 follows the colour-matching setting. ContentOriginal leaves whatever value
            /// is already there.
            /// </summary>
            private readonly byte[] mColorMatching =
            {
                0x68, 0x00                        // [0] [1]
            };

            private readonly byte[] mYokomePaper =
            {
                0x79, 0x00                        // [0] [1]
            };

            /// <summary>
            /// Index 2 alternates per page in initPage. The block is written only for duplex jobs
            /// on encodings other than BH11, BHmini11 and BH9.
            /// </summary>
            private readonly byte[] mDuplex =
            {
                0x32, 0x52, 0x01                  // [0] [1] [2]
            };

            /// <summary>
            /// Index 2 is set from the binding edge in initJob, and only the AutoPageFlip encoding
            /// writes it.
            /// </summary>
            private readonly byte[] mDuplexOrientation =
            {
                0x32, 0x54, 0x00                  // [0] [1] [2]
            };

            private readonly byte[] mVerticalPosition =
            {
                0x59, 0x00, 0x00                  // [0] [1] [2]
            };

            private readonly byte[] mHorizontalPosition =
            {
                0x58, 0x00, 0x00                  // [0] [1] [2]
            };

            /// <summary>
            /// Returned only as a clone, so callers cannot alter the shared template.
            /// </summary>
            private readonly byte[] mPageEnd =
            {
                0x47, 0x00, 0x00, 0xFF            // [0] [1] [2] [3]
            };
            /// <summary>
            /// Size of the all-zero block written after any PJL at job start, and at job end for
            /// inkjet models on other encodings.
            /// </summary>
            private const int JPEG_COMMAND_SEPARATORSIZE = 4096;

            /// <summary>
            /// Allocated only in initJob, so jobStart must run before jobEnd writes it.
            /// </summary>
            private byte[] mJobSeparator;

            private BrPrintParameters mParameters;

            /// <summary>
            /// Counts pageStart calls over the whole job. Its parity picks the duplex side byte,
            /// and it is never reset.
            /// </summary>
            private int mPageIndex = 0;

            /// <summary>
            /// Stays null when the parameters carry no JPEG-specific constraint. initJob then falls
            /// back to fixed resolution bytes for the page-flip encodings.
            /// </summary>
            private BrPDLJpegParametersConstraint.JpegConstrainedParameters mConstrainedParameters;

            /// <summary>
            /// Jpeg printing each setting value is applied to protocol
            /// </summary>
            /// <param name="deviceSpec">A device information of the target device</param>
            /// <param name="param">Jpeg printing each setting value</param>
            public RendatixJpegCommand(BrDeviceSpec deviceSpec, BrPrintParameters param)
            {
                mdeviceSpec = deviceSpec;
                mParameters = param;
                if (mParameters != null)
                {
                    // The as-cast yields null for a missing constraint or a constraint of another
                    // type, and the null-conditional call then leaves the constrained values null.
                    BrPDLJpegBuilder.BrPDLJpegParametersConstraint constraint = mParameters.constraint as BrPDLJpegBuilder.BrPDLJpegParametersConstraint;
                    mConstrainedParameters = constraint?.GetConstrainedParameters(mParameters);
                }
            }

            #region public

            /// <summary>
            /// Protocol when beginning
            /// printing in String format.
            /// </summary>
            /// <returns>Protocol when beginning printing</returns>
            public byte[] jobStart()
            {
                // Patches all job-level templates for the current parameters. Calling it again
                // reapplies the same values but does not reset the page counter.
                initJob();

                using (MemoryStream stream = new MemoryStream())
                {
                    // PJL
                    if (mParameters.encoding == BrPrinterPDL.BrCommonPDL_ManualPageFlip ||
                        mParameters.encoding == BrPrinterPDL.BrCommonPDL_AutoPageFlip)
                    {
                        // Only the page-flip encodings are preceded by a PJL header. The rest of
                        // the job-start sequence is written for every encoding.
                        byte[] pjlJobStart = BrJPCPJL.jobStart(mParameters);
                        stream.Write(pjlJobStart, 0, pjlJobStart.Length);
                    }

                    // The order is PJL if any, then 4096 zero bytes, then the job-in bytes
                    // carrying the encoding byte set in initJob, then the init bytes.
                    stream.Write(mJobSeparator, 0, mJobSeparator.Length);
                    stream.Write(mJobIn, 0, mJobIn.Length);
                    stream.Write(mPrinterInit, 0, mPrinterInit.Length);

                    return stream.ToArray();
                }
            }

            /// <summary>
            /// Protocol when printing ends is returned in the String format.
            /// </summary>
            /// <returns>Protocol when printing ends is returned</returns>
            public byte[] jobEnd()
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // The init bytes come first for every encoding. The page-flip encodings then
                    // close the PJL job, while the other encodings append the zero block only for
                    // inkjet printer types.
                    stream.Write(mPrinterInit, 0, mPrinterInit.Length);

                    // PJL
                    if (mParameters.encoding == BrPrinterPDL.BrCommonPDL_ManualPageFlip ||
                        mParameters.encoding == BrPrinterPDL.BrCommonPDL_AutoPageFlip)
                    {
                        byte[] pjlJobEnd = BrJPCPJL.jobEnd();
                        stream.Write(pjlJobEnd, 0, pjlJobEnd.Length);
                    }
                    else if (mdeviceSpec.PrinterSpec.PrinterType == BrPrinterModelType.PRINT_INKJET)
                    {
                        stream.Write(mJobSeparator, 0, mJobSeparator.Length);
                    }

                    return stream.ToArray();
                }
            }

            /// <summary>
            /// Protocol when beginning a page
            /// printing is returned in String format.
            /// No need to split to image part reading function.
            /// </summary>
            /// <returns>Protocol when beginning a page printing</returns>
            public byte[] pageStart(int imageWidth, int imageHeight, BrResolution dpi)
            {
                // initPage runs first so the templates hold this page's size, resolution and
                // duplex side. It increments the page counter even for a blank filler page.
                initPage(imageWidth, imageHeight, dpi);

                using (MemoryStream stream = new MemoryStream())
                {
                    // Every page repeats the job-in bytes, including the encoding byte chosen in
                    // initJob.
                    stream.Write(mJobIn, 0, mJobIn.Length);
                    stream.Write(mDocumentResolution, 0, mDocumentResolution.Length);
                    stream.Write(mInputResolution, 0, mInputResolution.Length);
                    stream.Write(mInputImagePixel, 0, mInputImagePixel.Length);
                    stream.Write(mSetColor, 0, mSetColor.Length);
                    stream.Write(mPrintDirection, 0, mPrintDirection.Length);
                    if (mParameters.encoding != BrPrinterPDL.BrCommonPDL_ManualPageFlip &&
                        mParameters.encoding != BrPrinterPDL.BrCommonPDL_AutoPageFlip)
                    {
                        stream.Write(mPaperThickness, 0, mPaperThickness.Length);
                    }
                    stream.Write(mPaperKind, 0, mPaperKind.Length);
                    stream.Write(mTray, 0, mTray.Length);
                    stream.Write(mPaperSize, 0, mTray.Length);
                    stream.Write(mPaperMargin, 0, mPaperMargin.Length);
                    stream.Write(mColorMatching, 0, mColorMatching.Length);
                    stream.Write(mYokomePaper, 0, mYokomePaper.Length);
                    // Duplex bytes are skipped for simplex and for the three older encodings. The
                    // binding-edge bytes are added only for AutoPageFlip.
                    if (mParameters.encoding != BrPrinterPDL.Jpeg_BH11 &&
                        mParameters.encoding != BrPrinterPDL.Jpeg_BHmini11 &&
                        mParameters.encoding != BrPrinterPDL.Jpeg_BH9 &&
                        mParameters.duplex != BrDuplex.Simplex)
                    {
                        stream.Write(mDuplex, 0, mDuplex.Length);
                        if (mParameters.encoding == BrPrinterPDL.BrCommonPDL_AutoPageFlip)
                        {
                            stream.Write(mDuplexOrientation, 0, mDuplexOrientation.Length);
                        }
                    }
                    stream.Write(mVerticalPosition, 0, mVerticalPosition.Length);
                    stream.Write(mHorizontalPosition, 0, mHorizontalPosition.Length);

                    return stream.ToArray();
                }
            }

            /// <summary>
            /// Protocol when printing ends a page
            /// is returned in String format.
            /// </summary>
            /// <returns>Protocol when printing ends a page</returns>
            public byte[] pageEnd()
            {
                // A fresh copy is returned, so the blocks holding these bytes cannot affect one
                // another or the template.
                return (byte[])mPageEnd.Clone();
            }

            /// <summary>
            /// Protocol when printing is cancelled
            /// is returned in String format.
            /// </summary>
            /// <returns>Protocol when printing is cancelled</returns>
            public byte[] jobCancel()
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    byte[] temp = pageEnd();

                    // The bytes returned for a cancel are identical to the job-end bytes.
                    temp = jobEnd();
                    stream.Write(temp, 0, temp.Length);

                    return stream.ToArray();
                }
            }

            /// <summary>
            /// Protocol generates the empty pages for duplexing
            /// </summary>
            /// <param name="width">Page width</param>
            /// <param name="height">Page height</param>
            /// <param name="dpi">Resolution of Page width and height</param>
            /// <returns>Protocol for empty page</returns>
            public byte[] lastEmptyPage(int width, int height, BrResolution dpi)
            {
                // Concatenates page start and page end with no image data between them. Like any
                // pageStart call, it advances the duplex page counter.
                using (MemoryStream stream = new MemoryStream())
                {
                    byte[] temp = pageStart(width, height, dpi);
                    stream.Write(temp, 0, temp.Length);

                    temp = pageEnd();
                    stream.Write(temp, 0, temp.Length);

                    return stream.ToArray();
                }
            }

            #endregion public

            #region private

            /// <summary>
            /// Call before "Job-Start" process.
            /// Because some processes depend on the command, the instance is constructed when used.
            /// Initialization is executed using "Job-Start" as a boundary before "Page-Start".
            /// </summary>
            private void initJob()
            {
                // Sets the encoding byte of the job-in template. BH9 and any encoding not listed
                // share the default value.
                switch (mParameters.encoding)
                {
                    case BrPrinterPDL.Jpeg_BH9:
                    default:
                        mJobIn[4] = 0x0B;
                        break;
                    case BrPrinterPDL.Jpeg_BH11:
                    case BrPrinterPDL.Jpeg_BHmini11:
                        mJobIn[4] = 0x0C;
                        break;
                    case BrPrinterPDL.Jpeg_BHS13:
                        mJobIn[4] = 0x0D;
                        break;
                    case BrPrinterPDL.BrCommonPDL_ManualPageFlip:
                    case BrPrinterPDL.BrCommonPDL_AutoPageFlip:
                        mJobIn[4] = 0xF0;
                        break;
                }

                // For the page-flip encodings, the document resolution bytes come from the
                // constraint's codes. Those are 1 to 3 horizontally and 1 to 6 vertically, or 240
                // when the device reports no match. Without a constraint, both bytes are 240.
                if (mParameters.encoding == BrPrinterPDL.BrCommonPDL_ManualPageFlip || 
                    mParameters.encoding == BrPrinterPDL.BrCommonPDL_AutoPageFlip)
                {
                    if (mConstrainedParameters != null)
                    {
                        mDocumentResolution[1] = (byte)mConstrainedParameters.OutputResolutionWidth;
                        mDocumentResolution[2] = (byte)mConstrainedParameters.OutputResolutionHeight;
                    }
                    else
                    {
                        //When there are no OID information
                        mDocumentResolution[1] = 240;
                        mDocumentResolution[2] = 240;
                    }
                    // Only these three media types change the paper-kind byte. Any other media
                    // type keeps the current value.
                    switch (mParameters.mediaType)
                    {
                        case BrPrintMediaType.Photographic:
                            mPaperKind[2] = 0x06;
                            break;
                        case BrPrintMediaType.Plain:
                            mPaperKind[2] = 0x00;
                            break;
                        case BrPrintMediaType.InkjetPaper:
                            mPaperKind[2] = 0x01;
                            break;
                    }
                    mPrintDirection[1] = 0xF0;
                    // In the page-flip branch, the colour byte is always set: one value for
                    // black-and-white or grayscale and another for everything else.
                    if (mParameters.color == BrColorProcessing.BlackAndWhite || mParameters.color == BrColorProcessing.Grayscale)
                    {
                        mSetColor[1] = 0xF0;
                    }
                    else
                    {
                        mSetColor[1] = 0xF1;
                    }
                }
                else
                {
                    // For the other encodings, the document resolution depends on media type and
                    // encoding. For plain paper, BH11 or BHmini11 gives 3,3, BHS13 gives 3,4, and
                    // the remaining encodings give 2,2.
                    switch (mParameters.mediaType)
                    {
                        case BrPrintMediaType.Photographic:
                            mDocumentResolution[1] = 0x03;
                            mDocumentResolution[2] = 0x04;
                            if (mParameters.encoding == BrPrinterPDL.Jpeg_BH9)
                            {
                                mPaperKind[2] = 0x07;
                            }
                            else
                            {
                                mPaperKind[2] = 0x05;
                            }
                            break;
                        case BrPrintMediaType.Plain:
                            if (mParameters.encoding == BrPrinterPDL.Jpeg_BH11 || mParameters.encoding == BrPrinterPDL.Jpeg_BHmini11)
                            {
                                mDocumentResolution[1] = 0x03;
                                mDocumentResolution[2] = 0x03;
                            }
                            else if (mParameters.encoding == BrPrinterPDL.Jpeg_BHS13)
                            {
                                mDocumentResolution[1] = 0x03;
                                mDocumentResolution[2] = 0x04;
                            }
                            else
                            {
                                mDocumentResolution[1] = 0x02;
                                mDocumentResolution[2] = 0x02;
                            }
                            mPaperKind[2] = 0x00;
                            break;
                        case BrPrintMediaType.InkjetPaper:
                            mDocumentResolution[1] = 0x03;
                            mDocumentResolution[2] = 0x04;
                            mPaperKind[2] = 0x01;
                            break;
                    }
                    // Only monochrome jobs change the colour byte here. Colour jobs keep the
                    // template's initial value.
                    if (mParameters.color == BrColorProcessing.BlackAndWhite || mParameters.color == BrColorProcessing.Grayscale)
                    {
                        mSetColor[1] = 0x30;
                    }
                }
                // BHS13 uses its own codes for Letter, A4 and B5. Sizes not listed leave the
                // paper-size byte at its initial value.
                switch (mParameters.paperSize)
                {
                    case BrMediaSize.NA_Index4x6:
                        mPaperSize[1] = 0x14;
                        break;
                    case BrMediaSize.PhotoL:
                        mPaperSize[1] = 0x18;
                        break;
                    case BrMediaSize.NA_Letter:
                        if (mParameters.encoding == BrPrinterPDL.Jpeg_BHS13)
                        {
                            mPaperSize[1] = 0x2B;
                        }
                        else
                        {
                            mPaperSize[1] = 0x00;
                        }
                        break;
                    case BrMediaSize.ISO_A4:
                        if (mParameters.encoding == BrPrinterPDL.Jpeg_BHS13)
                        {
                            mPaperSize[1] = 0x2A;
                        }
                        else
                        {
                            mPaperSize[1] = 0x01;
                        }
                        break;
                    case BrMediaSize.NA_Legal:
                        mPaperSize[1] = 0x02;
                        break;
                    case BrMediaSize.ISO_A3:
                        mPaperSize[1] = 0x1E;
                        break;
                    case BrMediaSize.NA_Ledger:
                        mPaperSize[1] = 0x1D;
                        break;
                    case BrMediaSize.ISO_B4:
                    case BrMediaSize.JIS_B4:
                        mPaperSize[1] = 0x1F;
                        break;
                    case BrMediaSize.Hagaki:
                        mPaperSize[1] = 0x11;
                        break;
                    case BrMediaSize.ISO_B5:
                    case BrMediaSize.JIS_B5:
                        if (mParameters.encoding == BrPrinterPDL.Jpeg_BHS13)
                        {
                            mPaperSize[1] = 0x2D;
                        }
                        else
                        {
                            mPaperSize[1] = 0x04;
                        }
                        break;
                    case BrMediaSize.ISO_A5:
                        mPaperSize[1] = 0x07;
                        break;
                    case BrMediaSize.ISO_B6:
                        mPaperSize[1] = 0x08;
                        break;
                    case BrMediaSize.NA_Photo2L:
                        mPaperSize[1] = 0x19;
                        break;
                }
                // Borderless writes one two-byte value into all four margin slots, and any other
                // margin setting writes a different value into all four.
                if (mParameters.margin == BrPrintMargin.Borderless)
                {
                    mPaperMargin[1] = 0xC4;
                    mPaperMargin[2] = 0xFF;
                    mPaperMargin[3] = 0xC4;
                    mPaperMargin[4] = 0xFF;
                    mPaperMargin[5] = 0xC4;
                    mPaperMargin[6] = 0xFF;
                    mPaperMargin[7] = 0xC4;
                    mPaperMargin[8] = 0xFF;
                }
                else
                {
                    mPaperMargin[1] = 0x46;
                    mPaperMargin[2] = 0x00;
                    mPaperMargin[3] = 0x46;
                    mPaperMargin[4] = 0x00;
                    mPaperMargin[5] = 0x46;
                    mPaperMargin[6] = 0x00;
                    mPaperMargin[7] = 0x46;
                    mPaperMargin[8] = 0x00;
                }
                // Only two colour-matching choices change the byte. ContentOriginal and unlisted
                // values keep the current one.
                switch (mParameters.colorMatching)
                {
                    case BrPrintColorMatching.SlowDryPrint:
                        mColorMatching[1] = 0x01;
                        break;
                    case BrPrintColorMatching.CopyQuality:
                        mColorMatching[1] = 0x08;
                        break;
                    case BrPrintColorMatching.ContentOriginal:
                        break;
                }
                // Simplex leaves the orientation byte unchanged, which does not matter because
                // pageStart writes it only for duplex jobs.
                if (mParameters.duplex == BrDuplex.FlipOnLongEdge)
                {
                    mDuplexOrientation[2] = 0x00;
                }
                else if (mParameters.duplex == BrDuplex.FlipOnShortEdge)
                {
                    mDuplexOrientation[2] = 0x01;
                }

                // The separator is reallocated on each initJob call, and a new byte array starts
                // zero-filled.
                mJobSeparator = new byte[JPEG_COMMAND_SEPARATORSIZE];
                Array.Clear(mJobSeparator, 0, mJobSeparator.Length);
            }

            /// <summary>
            /// A protocol at the beginning of a page is called just before creating it.
            /// Because there are some dependent processes depending on the command, an instance is constructed when it is used.
            /// </summary>
            private void initPage(int imageWidth, int imageHeight, BrResolution dpi)
            {
                // Width and height are stored as 16-bit values, low byte first. A width of 2480
                // becomes 0xB0 followed by 0x09.
                mInputImagePixel[1] = (byte)(imageWidth % 0x100);
                mInputImagePixel[2] = (byte)(imageWidth / 0x100);
                mInputImagePixel[3] = (byte)(imageHeight % 0x100);
                mInputImagePixel[4] = (byte)(imageHeight / 0x100);

                // Only the listed dpi pairs are accepted, and each maps to a pair of codes. For
                // example, 600x600 gives 2,2 and 2400x1200 gives 4,3. Any other pair throws
                // ArgumentException, which aborts the page and the whole build.
                if (dpi.Width == 300 && dpi.Height == 300)
                {
                    mInputResolution[1] = 0x01;
                    mInputResolution[2] = 0x01;
                }
                else if (dpi.Width == 300 && dpi.Height == 600)
                {
                    mInputResolution[1] = 0x01;
                    mInputResolution[2] = 0x02;
                }
                else if (dpi.Width == 600 && dpi.Height == 300)
                {
                    mInputResolution[1] = 0x02;
                    mInputResolution[2] = 0x01;
                }
                else if (dpi.Width == 600 && dpi.Height == 600)
                {
                    mInputResolution[1] = 0x02;
                    mInputResolution[2] = 0x02;
                }
                else if (dpi.Width == 600 && dpi.Height == 1200)
                {
                    mInputResolution[1] = 0x03;
                    mInputResolution[2] = 0x03;
                }
                else if (dpi.Width == 1200 && dpi.Height == 600)
                {
                    mInputResolution[1] = 0x02;
                    mInputResolution[2] = 0x03;
                }
                else if (dpi.Width == 1200 && dpi.Height == 1200)
                {
                    mInputResolution[1] = 0x03;
                    mInputResolution[2] = 0x03;
                }
                else if (dpi.Width == 2400 && dpi.Height == 1200)
                {
                    mInputResolution[1] = 0x04;
                    mInputResolution[2] = 0x03;
                }
                else
                {
                    throw new ArgumentException("Unsupported DPI");
                }

                // In duplex, an even counter writes side byte 1 and an odd counter writes 2. Three
                // pages therefore get 1, 2, 1, and a filler page takes the next value in the
                // sequence.
                if (mParameters.duplex != BrDuplex.Simplex)
                {
                    if (mPageIndex % 2 == 0)
                    {
                        mDuplex[2] = 0x01;
                    }
                    else
                    {
                        mDuplex[2] = 0x02;
                    }
                }
                // The counter advances for simplex jobs too, even though its value is then unused.
                mPageIndex++;
            }

            #endregion private

            /// <summary>
            /// Builds the PJL text that wraps the job for the page-flip encodings. The start text
            /// selects colour mode, media, paper and duplex binding.
            /// </summary>
            private class BrJPCPJL
            {
                private const string PJL_JOB_START = "\x1B%-12345X@PJL\n@PJL JOB\n";
                private const string PJL_JOB_PARAM = "@PJL SET RENDERMODE={0}\n@PJL SET MEDIATYPE={1}\n@PJL SET SOURCETRAY=AUTO\n{2}@PJL SET COPIES=1\n@PJL SET ORIENTATION=PORTRAIT\n@PJL SET DUPLEX={3}\n@PJL SET PRINTQUALITY=NORMAL\n@PJL SET FUNCTYPE=IPRINT\n@PJL ENTER LANGUAGE=BRJPC\n";
                private const string PJL_JOB_END = "\x1B%-12345X@PJL EOJ\n\x1B%-12345X";
                private const string PJL_JOB_PARAM_PAPER = "@PJL SET PAPER={0}\n";


                /// <summary>
                /// PJL information of Job Start in String format is returned.
                /// </summary>
                /// <returns>PJL information of Job Start</returns>
                public static byte[] jobStart(BrPrintParameters parameters)
                {
                    // Some defaults embed a newline and a second PJL command, so a single
                    // placeholder in the template can expand into two PJL lines.
                    string rendermode = "COLOR\n@PJL SET COLORADAPT=ON";
                    string duplex = "OFF";
                    string mediatype = "REGULAR";
                    string paperkind = "";

                    // Any colour setting other than FullColor is sent as grayscale with colour
                    // adaptation switched off.
                    if (parameters.color != BrColorProcessing.FullColor)
                    {
                        rendermode = "GRAYSCALE\n@PJL SET COLORADAPT=OFF";
                    }
                    // Simplex keeps DUPLEX=OFF. Either flip setting turns duplex on and adds a
                    // BINDING line for the edge.
                    if (parameters.duplex == BrDuplex.FlipOnLongEdge)
                    {
                        duplex = "ON\n@PJL SET BINDING=LONGEDGE";
                    }
                    else if (parameters.duplex == BrDuplex.FlipOnShortEdge)
                    {
                        duplex = "ON\n@PJL SET BINDING=SHORTEDGE";
                    }
                    // Plain paper and unlisted media types keep the REGULAR media type.
                    if (parameters.mediaType == BrPrintMediaType.Photographic)
                    {
                        mediatype = "GLOSSY";
                    }
                    else if (parameters.mediaType == BrPrintMediaType.InkjetPaper)
                    {
                        mediatype = "THICK2";
                    }
                    // Unlisted sizes leave paperkind empty. Because its placeholder sits directly
                    // before the COPIES line, the PAPER line is then simply absent from the
                    // output.
                    switch (parameters.paperSize)
                    {
                        case BrMediaSize.ISO_A4:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "A4");	// A4(210mm × 297)
                            break;
                        case BrMediaSize.NA_Letter:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "LETTER");	// Letter(8.5インチ x 11インチ) 
                            break;
                        case BrMediaSize.NA_Legal:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "LEGAL");
                            break;
                        case BrMediaSize.NA_Executive:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "EXECUTIVE");
                            break;
                        case BrMediaSize.ISO_B5:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "B5");
                            break;
                        case BrMediaSize.ISO_C5Envelope:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "C5");
                            break;
                        case BrMediaSize.ISO_B6:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "B6");
                            break;
                        case BrMediaSize.ISO_A5:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "A5");
                            break;
                        case BrMediaSize.Hagaki:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "POSTCARD");
                            break;
                        case BrMediaSize.ISO_A6:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "A6");
                            break;
                        case BrMediaSize.ISO_DLEnvelope:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "DL");
                            break;
                        case BrMediaSize.Folio:
                            paperkind = String.Format(PJL_JOB_PARAM_PAPER, "FOLIO");
                            break;
                        default:
                            paperkind = "";
                            break;
                    }


                    string pjlText = PJL_JOB_START;
                    // The parameter block is appended after the start sequence and encoded as
                    // UTF-8. All pieces are plain ASCII, so each character becomes one byte.
                    pjlText += String.Format(System.Globalization.CultureInfo.InvariantCulture.NumberFormat, PJL_JOB_PARAM, rendermode, mediatype, paperkind, duplex);
                    return Encoding.UTF8.GetBytes(pjlText);
                }

                /// <summary>
                /// The PJL information of the Job End in String format is returned.
                /// </summary>
                /// <returns>The PJL information of the Job End</returns>
                public static byte[] jobEnd()
                {
                    // Returns the job-end sequence that the job-end bytes append for the page-flip
                    // encodings.
                    return Encoding.UTF8.GetBytes(PJL_JOB_END);
                }
            }
        }

        /// <summary>
        /// Holds device-reported JPEG capability data and reduces it to a resolution code pair for
        /// one set of print parameters, which initJob writes into the document resolution bytes.
        /// </summary>
        public class BrPDLJpegParametersConstraint : BrPrintParameters.BrPrintParametersConstraint
        {
            public class JpegConstrainedParameters
            {
                /// <summary>
                /// These are resolution codes, not dots per inch: 1 to 3 horizontally and 1 to 6
                /// vertically, or 240 when no matching resolution type is found.
                /// </summary>
                public int OutputResolutionWidth { get; set; }
                public int OutputResolutionHeight { get; set; }
            }

            /// <summary>
            /// May be null. CreateQualityParams then returns an empty map, and the result falls
            /// back to the default resolution type.
            /// </summary>
            private BrOID.OID_PrintIPrintInfo.BRJPCInfo _brJPCInfo;

            public BrPDLJpegParametersConstraint(BrOID.OID_PrintIPrintInfo.BRJPCInfo brJPCInfo)
            {
                this._brJPCInfo = brJPCInfo;
            }

            /// <summary>
            /// Return the constraint parameters
            /// </summary>
            /// <param name="param"></param>
            /// <returns></returns>
            public JpegConstrainedParameters GetConstrainedParameters(BrPrintParameters param)
            {
                // Media types other than these three leave the map null. The resolution type then
                // stays at the default, and both codes come out as 240.
                Dictionary<BrOID.OID_PrintIPrintInfo.BRJPCInfo.QualityType, BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType> QualityParam = null;
                if (param.mediaType == BrPrintMediaType.Plain)
                {
                    QualityParam = CreateQualityParams(BrOID.OID_PrintIPrintInfo.BRJPCInfo.MediaType.Plain, _brJPCInfo);
                }
                else if (param.mediaType == BrPrintMediaType.InkjetPaper)
                {
                    QualityParam = CreateQualityParams(BrOID.OID_PrintIPrintInfo.BRJPCInfo.MediaType.Inkjet, _brJPCInfo);
                }
                else if (param.mediaType == BrPrintMediaType.Photographic)
                {
                    QualityParam = CreateQualityParams(BrOID.OID_PrintIPrintInfo.BRJPCInfo.MediaType.Glossy, _brJPCInfo);
                }

                BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType resolutionType = BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_DeviceDefault;

                if (QualityParam != null)
                {
                    // Normal quality or an unset quality looks up the Normal entry. Fine,
                    // Photographic and Document look up the Fine entry. A missing key keeps the
                    // default. For example, glossy media with a Fine entry of 600x1200 yields
                    // codes 2 and 3.
                    if (param.quality == BrPrintOutputQuality.Normal || param.quality == default(BrPrintOutputQuality))
                    {
                        if (QualityParam.ContainsKey(BrOID.OID_PrintIPrintInfo.BRJPCInfo.QualityType.Normal))
                        {
                            resolutionType = QualityParam[BrOID.OID_PrintIPrintInfo.BRJPCInfo.QualityType.Normal];
                        }
                    }
                    else if (param.quality == BrPrintOutputQuality.Fine || param.quality == BrPrintOutputQuality.Photographic || param.quality == BrPrintOutputQuality.Document)
                    {
                        if (QualityParam.ContainsKey(BrOID.OID_PrintIPrintInfo.BRJPCInfo.QualityType.Fine))
                        {
                            resolutionType = QualityParam[BrOID.OID_PrintIPrintInfo.BRJPCInfo.QualityType.Fine];
                        }
                    }
                }

                return new JpegConstrainedParameters()
                {
                    OutputResolutionWidth = GetHorizontalGraphicResolution(resolutionType),
                    OutputResolutionHeight = GetVerticalGraphicResolution(resolutionType)
                };
            }

            private static Dictionary<BrOID.OID_PrintIPrintInfo.BRJPCInfo.QualityType, BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType>
                CreateQualityParams(BrOID.OID_PrintIPrintInfo.BRJPCInfo.MediaType mediaType, BrOID.OID_PrintIPrintInfo.BRJPCInfo brJPCInfo)
            {
                Dictionary<BrOID.OID_PrintIPrintInfo.BRJPCInfo.QualityType, BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType> qualityMaps =
                    new Dictionary<BrOID.OID_PrintIPrintInfo.BRJPCInfo.QualityType, BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType>();
                // Keeps only entries for the requested media type. Two entries with the same media
                // and quality make Dictionary.Add throw ArgumentException.
                if (brJPCInfo != null && brJPCInfo.ID1 != null)
                {
                    foreach (var v in brJPCInfo.ID1)
                    {
                        if (v.Media == mediaType)
                        {
                            qualityMaps.Add(v.Quality, v.Resolution);
                        }
                    }
                }
                return qualityMaps;
            }

            /// <summary>
            /// Maps the first number in the type name to a code: 300 gives 1, 600 gives 2 and 1200
            /// gives 3. Any other type, including the device default, returns 240.
            /// </summary>
            private static int GetHorizontalGraphicResolution(BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType res)
            {
                int ret = 240;
                switch (res)
                {
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x300:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x600:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x1200:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x2400:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x6000:
                        ret = 1;
                        break;
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x300:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x600:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x2400:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x1200:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x6000:
                        ret = 2;
                        break;
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x1200:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x2400:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x600:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x300:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x6000:
                        ret = 3;
                        break;
                    default:
                        break;
                }
                return ret;
            }

            /// <summary>
            /// Maps the second number in the type name to a code: 300 gives 1, 600 gives 2, 1200
            /// gives 3, 2400 gives 4 and 6000 gives 6. Any other type returns 240.
            /// </summary>
            private static int GetVerticalGraphicResolution(BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType res)
            {
                int ret = 240;

                switch (res)
                {
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x300:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x300:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x300:
                        ret = 1;
                        break;
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x600:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x600:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x600:
                        ret = 2;
                        break;
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x1200:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x1200:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x1200:
                        ret = 3;
                        break;
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x2400:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x2400:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x2400:
                        ret = 4;
                        break;
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_300x6000:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_600x6000:
                    case BrOID.OID_PrintIPrintInfo.BRJPCInfo.ResolutionType.Res_1200x6000:
                        ret = 6;
                        break;
                    default:
                        break;
                }
                return ret;
            }
        }

        #endregion
    }
}
