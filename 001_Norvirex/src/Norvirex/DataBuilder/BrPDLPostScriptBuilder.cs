/*
 * Turns a list of page images into a PostScript print job wrapped in PJL, handed block by block to
 * a stream-builder callback. For each output sheet, the N-up group of source images is composed
 * into one JPEG. That JPEG is ASCII85-encoded into a cache file, which becomes the payload of a
 * page block framed by header and trailer bytes from the nested BrPostScript. A cancel block is
 * registered first, then the job-start block, the page blocks, any collated copies, and the
 * job-end block. The orientation chosen for the first composed page is carried into every later
 * page. The synchronous and asynchronous paths differ in page reversal, blank-page padding and how
 * copies are replayed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Imaging;
using Norvirex.IO;


namespace Norvirex.DataBuilder
{
	public class BrPDLPostScriptBuilder : BrPrintPDLBuilderBase
	{
		/// <summary>
		/// Shared by both build paths; each page's composed image is produced through this one
		/// instance.
		/// </summary>
		BrPageImageCreator _imageCreator = new BrPageImageCreator();
		internal BrPDLPostScriptBuilder(BrDeviceSpec deviceSpec, BrPrintParameters printParams, IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
			: base(deviceSpec, printParams, callback, cacheDir)
		{
		}

		#region synchronaized
		/// <summary>
		/// Emits blocks strictly in the order the callback receives them. Progress is reported per
		/// page at 1, 25, 50 and 100 percent, but the last page's 100 is deferred until after the
		/// job-end block.
		/// </summary>
		protected override void BuildDataBlocksInternal(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> pageImages, IBrDirectoryInfo cacheDir, IBrPDLDataBlockCreateCallback streamBuilder)
		{
			// Either axis above 2400 dpi is rejected before any block is emitted, so the callback
			// sees nothing for such a job.
			if (parameters.resolution.Width > 2400 || parameters.resolution.Height > 2400)
			{
				throw new ArgumentException("Resolution is too large");
			}

			//borderless is not supported.
			if (parameters.margin == BrPrintMargin.Borderless)
			{
				throw new ArgumentException("Borderless is not supported.");
			}
			int notifyPageIndex = 0;
			NotifyCreationProgress(1, notifyPageIndex);

			// The cancel block is registered before the job-start block, so cancellation is
			// possible from the first emitted byte; its bytes are the same as the job-end bytes.
			BrPostScript postScript = new BrPostScript(deviceSpec, parameters);

			// Cancel command
			streamBuilder.InitializeForProcessCancel(new BrPDLDataBlockCancel(postScript.jobCancel(), true, true));

			// Holds the job-start block and every page block so the collate step can replay them
			// by index; index 0 is always the job block.
			List<BrPDLDataBlock> pages = new List<BrPDLDataBlock>();
			BrPDLDataBlockJob job = new BrPDLDataBlockJob(postScript.jobStart(), true);
			streamBuilder.OnDataBlockCreated(job);
			pages.Add(job);

			int layout = (int)parameters.layout;
			// Sheets needed for N-up: 5 images at 2-up gives ceiling(2.5) = 3 sheets, the last
			// holding one image; an empty image list gives 0 sheets and a job with no page blocks.
			int totalPages = (int)Math.Ceiling((double)pageImages.Count / (double)layout);

			// Passed by ref into each page's image composition, so an orientation decided on one
			// page carries to the following pages.
			BrPrintOrientation firstOrientation = parameters.pageOrientation;
			List<List<IBrFileInfo>> printFilesList = new List<List<IBrFileInfo>>();
			printFilesList = PrintableFileList(parameters, totalPages, pageImages);

			// Face-up output without duplex: reverse the page order
			if (deviceSpec.PrinterSpec.SupportPrintOutputFaceDirection == BrPrintOutputFaceDirection.FaceUp && parameters.duplex == BrDuplex.Simplex)
				printFilesList.Reverse();

			// After a face-up reversal, page_index counts output order, so progress and
			// image-created notifications refer to sheets as emitted, not to source order.
			for (int page_index = 0; page_index < totalPages; page_index++)
			{
				notifyPageIndex = page_index;
				if (notifyPageIndex > 0)
				{
					NotifyCreationProgress(1, notifyPageIndex);
				}

				if (IsCanceled())
				{
					throw new OperationCanceledException();
				}
				NotifyCreationProgress(25, notifyPageIndex);

				// Each sheet's JPEG and ASCII85 files are created fresh in cacheDir with random
				// names.
				PrintableData printableData = CreatePrintableData(deviceSpec, parameters, printFilesList[page_index], page_index, cacheDir, ref firstOrientation);
				NotifyCreationProgress(50, notifyPageIndex);

				BrPDLDataBlockPage page = new BrPDLDataBlockPage(postScript.pageStart(printableData.mWidth, printableData.mHeight, printableData.mDpi), postScript.pageEnd(),
					  new BrSimplePDLFileInfo(printableData.mDataFile));
				pages.Add(page);

				streamBuilder.OnDataBlockCreated(page);
				NotifyImageCreated(page_index);

				// The final sheet skips this 100 notification; it is sent once after the job-end
				// block.
				if (notifyPageIndex < totalPages - 1)
				{
					NotifyCreationProgress(100, notifyPageIndex);
				}
			}

			// With collate on, jobStart tells the printer to make one copy, so extra copies are
			// produced here by re-sending page blocks.
			if (parameters.collate == BrPrintCollate.ON)
			{
				// duplex with an odd page count: add a blank page so each copy starts on a new sheet
				if (parameters.duplex != BrDuplex.Simplex && totalPages % 2 == 1 && parameters.copyCount > 1)
				{
					// A 1x1 white image is enough to consume a sheet side; it is ASCII85-encoded
					// the same way as real pages and appended to pages so it repeats with every
					// copy.
					int blankWidth = 1;
					int blankHeight = 1;
					IBrFileInfo blankJpeg = cacheDir.CreateNewFile(Path.GetRandomFileName());
					BrPageImageCreator blankCreator = new BrPageImageCreator();
					blankCreator.CreateWhiteJpeg(blankWidth, blankHeight, blankJpeg);
					IBrFileInfo blankData = MakeAscii85EncodeFile(blankJpeg, cacheDir);
					BrPDLDataBlockPage blankPage = new BrPDLDataBlockPage(postScript.pageStart(blankWidth, blankHeight, new BrResolution(parameters.resolution.Height, parameters.resolution.Width)), postScript.pageEnd(),
						new BrSimplePDLFileInfo(blankData));
					streamBuilder.OnDataBlockCreated(blankPage);
					pages.Add(blankPage);
				}

				// Counted before the copy loop so replayed blocks are not re-read; p starts at 1
				// to skip the job-start block, and c runs copyCount-1 times, e.g. copyCount 3
				// sends the page set twice more.
				int pageCount = pages.Count;
				for (int copies = parameters.copyCount, c = 1; c < copies; c++)
					for (int p = 1; p < pageCount; p++)
					{
						if (IsCanceled())
						{
							throw new OperationCanceledException();
						}
						// Each replay wraps the stored page block in a new block built from it
						// rather than emitting the same instance.
						streamBuilder.OnDataBlockCreated(new BrPDLDataBlockPage(pages[p] as BrPDLDataBlockPage));
					}
			}

			// Emitted after all copies so the whole collated output stays inside one PJL job.
			BrPDLDataBlockJob end = new BrPDLDataBlockJob(postScript.jobEnd(), true);
			streamBuilder.OnDataBlockCreated(end);
			pages.Add(end);

			NotifyCreationProgress(100, notifyPageIndex);

		}

		/// <summary>
		/// for NUp
		/// </summary>
		List<List<IBrFileInfo>> PrintableFileList(BrPrintParameters parameters, int totalPages, List<IBrFileInfo> imagesList)
		{
			// Splits the image list into consecutive groups of layout size: 5 images at 2-up give
			// [0,1], [2,3], [4].
			List<List<IBrFileInfo>> printFilesList = new List<List<IBrFileInfo>>();
			for (int page_index = 0; page_index < totalPages; page_index++)
			{
				List<IBrFileInfo> printFiles = new List<IBrFileInfo>();//for N-up printing,  half image is composed but needs 2 image file
				for (int layout_count = 0; layout_count < (int)parameters.layout; layout_count++)
				{
					int pageIndex = (int)parameters.layout * page_index + layout_count;
					if (pageIndex >= imagesList.Count)
						break;

					// Every image that will be printed is checked up front, so a missing file
					// fails the build before any sheet is composed.
					if (!imagesList[pageIndex].Exists())
						throw new System.IO.IOException("jLpr Error opening print file");
					printFiles.Add(imagesList[pageIndex]);
				}
				printFilesList.Add(printFiles);
			}
			return printFilesList;
		}

		/// <summary>
		/// Composes one sheet, records its pixel size and the requested resolution, and returns the
		/// ASCII85 file that becomes the page payload; cancellation is polled before and after
		/// composition.
		/// </summary>
		PrintableData CreatePrintableData(BrDeviceSpec printer, BrPrintParameters parameters, List<IBrFileInfo> printFiles, int file_count, IBrDirectoryInfo cacheDir, ref BrPrintOrientation firstOrientation)
		{
			BrMediaSize mediaSize = parameters.paperSize;

			if (IsCanceled())
			{
				throw new OperationCanceledException();
			}

			if (IsCanceled())
			{
				throw new OperationCanceledException();
			}

			int effectiveOrientaion;
			PrintableData printableData = new PrintableData();

			IBrFileInfo jpegFile = cacheDir.CreateNewFile(Path.GetRandomFileName() + ".jpg");
			// Composition may update firstOrientation, which the caller keeps for later sheets;
			// the pixel size read here feeds pageStart's scaling.
			using (IBrImage img = _imageCreator.CreatePrintableImage(printFiles, new BrPageImageParams(parameters, printer), out effectiveOrientaion, ref firstOrientation, true, false, false))
			{
			//in postscript image size is not changed.
				printableData.mDpi = parameters.resolution;
				printableData.mWidth = img.Width;
				printableData.mHeight = img.Height;
				// Saved as JPEG because the page header decodes the data with DCTDecode after
				// ASCII85Decode.
				img.SaveTo(jpegFile, BrImageFormat.JPEG, 100);

				if (IsCanceled())
				{
					throw new OperationCanceledException();
				}
			}

			printableData.mDataFile = MakeAscii85EncodeFile(jpegFile, cacheDir);
			return printableData;
		}

		/// <summary>
		/// Streams the JPEG through EncodeWithAscii85 in 4096-byte reads into a new cache file.
		/// </summary>
		IBrFileInfo MakeAscii85EncodeFile(IBrFileInfo jpegFile, IBrDirectoryInfo cacheDir)
		{
			IBrFileInfo outFile = cacheDir.CreateNewFile(Path.GetRandomFileName() + ".85encoded");

			using (System.IO.Stream ofs = outFile.Open(BrFileMode.Open))
			using (System.IO.Stream ifs = jpegFile.OpenRead())
			{
				int srcLeng = 0;
				byte[] buffer = new byte[4096];
				// 4096 input bytes form at most 1024 groups of 5 output bytes (5120), which fits
				// in 8192.
				byte[] asciiBuffer = new byte[8192];

				// Each read is encoded on its own, so 4-byte groups are formed only within the
				// bytes of a single read.
				while ((srcLeng = ifs.Read(buffer, 0, 4096)) > 0)
				{
					int destLeng = EncodeWithAscii85(buffer, srcLeng, asciiBuffer);
					ofs.Write(asciiBuffer, 0, destLeng);
					ofs.Flush();
				}
			}

			return outFile;
		}
		#endregion
		#region Asynchronous
		/// <summary>
		/// Asynchronous variant: it groups images inline, does no face-up reversal and adds no
		/// blank padding page.
		/// </summary>
		protected override async Task BuildDataBlocksInternalAsync(BrDeviceSpec deviceSpec, BrPrintParameters parameters, List<IBrFileInfo> pageImages, IBrDirectoryInfo cacheDir, IBrPDLDataBlockCreateCallback streamBuilder)
		{
			if (parameters.resolution.Width > 2400 || parameters.resolution.Height > 2400)
			{
				throw new ArgumentException("Resolution is too large");
			}

			//borderless is not supported.
			if (parameters.margin == BrPrintMargin.Borderless)
			{
				throw new ArgumentException("Borderless is not supported.");
			}
			int notifyPageIndex = 0;
			NotifyCreationProgress(1, notifyPageIndex);

			BrPostScript command = new BrPostScript(deviceSpec, parameters);

			// Cancel command
			streamBuilder.InitializeForProcessCancel(new BrPDLDataBlockCancel(command.jobCancel(), true, true));

			List<BrPDLDataBlock> StatementList = new List<BrPDLDataBlock>();
			BrPDLDataBlockJob job = new BrPDLDataBlockJob(command.jobStart(), true);
			streamBuilder.OnDataBlockCreated(job);
			StatementList.Add(job);

			int layout = (int)parameters.layout;
			int totalPages = (int)Math.Ceiling((double)pageImages.Count / (double)layout);

			BrPrintOrientation firstOrientation = parameters.pageOrientation;
			for (int page_index = 0; page_index < totalPages; page_index++)
			{
				notifyPageIndex = page_index;
				if (notifyPageIndex > 0)
				{
					NotifyCreationProgress(1, notifyPageIndex);
				}
				// set of file path - handle nup layout case
				List<IBrFileInfo> commandfiles = new List<IBrFileInfo>();
				// Same grouping as PrintableFileList, including the existence check on every
				// image.
				for (int i = 0; i < layout; i++)
				{
					int pageIndex = layout * page_index + i;
					if (pageIndex >= pageImages.Count)
						break;

					if (!pageImages[pageIndex].Exists())
						throw new System.IO.IOException("jLpr Error opening print file");
					commandfiles.Add(pageImages[pageIndex]);
				}

				if (IsCanceled())
				{
					throw new OperationCanceledException();
				}
				NotifyCreationProgress(25, notifyPageIndex);

				// Async methods cannot take ref parameters, so the updated orientation comes back
				// as Item2 and is stored for the next sheet.
				Tuple<PrintableData, BrPrintOrientation> result = await CreatePrintableDataAsync(deviceSpec, parameters, commandfiles, page_index, cacheDir, firstOrientation);
				PrintableData printableData = result.Item1;
				firstOrientation = result.Item2;
				NotifyCreationProgress(50, notifyPageIndex);

				BrPDLDataBlockPage page = new BrPDLDataBlockPage(command.pageStart(printableData.mWidth, printableData.mHeight, printableData.mDpi), command.pageEnd(),
					new BrSimplePDLFileInfo(printableData.mDataFile));
				StatementList.Add(page);

				streamBuilder.OnDataBlockCreated(page);
				NotifyImageCreated(page_index);
				if (notifyPageIndex < totalPages - 1)
				{
					NotifyCreationProgress(100, notifyPageIndex);
				}
			}

			// Here the job-end block is emitted before the collate step.
			BrPDLDataBlockJob end = new BrPDLDataBlockJob(command.jobEnd(), true);
			streamBuilder.OnDataBlockCreated(end);
			StatementList.Add(end);

			if (parameters.collate == BrPrintCollate.ON)
			{
				// Replays every entry of StatementList from index 0, so each extra copy re-sends
				// the job-start, page and job-end blocks.
				int pageElementNum = StatementList.Count;
				for (int copies = parameters.copyCount, c = 1; c < copies; c++)
					for (int p = 0; p < pageElementNum; p++)
						streamBuilder.OnDataBlockCreated(StatementList[p]);
			}

			NotifyCreationProgress(100, notifyPageIndex);
		}

		/// <summary>
		/// Returns the page data together with the orientation after composition, replacing the ref
		/// parameter of the synchronous version.
		/// </summary>
		async Task<Tuple<PrintableData, BrPrintOrientation>> CreatePrintableDataAsync(BrDeviceSpec printer, BrPrintParameters parameters, List<IBrFileInfo> printFiles, int file_count, IBrDirectoryInfo cacheDir, BrPrintOrientation firstOrientation)
		{
			BrMediaSize mediaSize = parameters.paperSize;

			if (IsCanceled())
			{
				throw new OperationCanceledException();
			}

			if (IsCanceled())
			{
				throw new OperationCanceledException();
			}

			// create data

			int effectiveOrientaion;
			// Make Image
			int width = 0, height = 0;
			GC.Collect();
			IBrFileInfo jpegFile = await Task.Run(() => { return cacheDir.CreateNewFile(Path.GetRandomFileName() + ".jpg"); });
			using (IBrImage img = _imageCreator.CreatePrintableImage(printFiles, new BrPageImageParams(parameters, printer), out effectiveOrientaion, ref firstOrientation, true, false, false))
			{
			//in postscript image size is not changed.
				width = img.Width;
				height = img.Height;
				img.SaveTo(jpegFile, BrImageFormat.JPEG, 100);

				if (IsCanceled())
				{
					throw new OperationCanceledException();
				}
			}

			PrintableData printableData = new PrintableData()
			{
				mDpi = parameters.resolution,
				mWidth = width,
				mHeight = height,
				mDataFile = await MakeAscii85EncodeFileAsync(jpegFile, cacheDir)
			};
			return new Tuple<PrintableData, BrPrintOrientation>(printableData, firstOrientation);
		}
		/// <summary>
		/// Async version of MakeAscii85EncodeFile with the same buffer sizes and per-read encoding.
		/// </summary>
		async Task<IBrFileInfo> MakeAscii85EncodeFileAsync(IBrFileInfo jpegFile, IBrDirectoryInfo cacheDir)
		{
			IBrFileInfo outFile = cacheDir.CreateNewFile(Path.GetRandomFileName() + ".85encoded");

			using (System.IO.Stream ofs = outFile.Open(BrFileMode.Open))
			using (System.IO.Stream ifs = jpegFile.OpenRead())
			{
				int srcLeng = 0;
				byte[] buffer = new byte[4096];
				byte[] asciiBuffer = new byte[8192];

				while ((srcLeng = await ifs.ReadAsync(buffer, 0, 4096)) > 0)
				{
					int destLeng = EncodeWithAscii85(buffer, srcLeng, asciiBuffer);
					await ofs.WriteAsync(asciiBuffer, 0, destLeng);
					await ofs.FlushAsync();
				}
			}

			return outFile;
		}
		#endregion asynchronous
		/// <summary>
		/// Encodes length bytes of temp_buffer into buffer as base-85 characters and returns the
		/// count written. Each 4-byte group, big-endian, becomes five characters from '!' upward,
		/// or a single 'z' when its value is zero.
		/// </summary>
		static int EncodeWithAscii85(byte[] temp_buffer, int length, byte[] buffer)
		{
			long binaryVal;
			int source = 0;
			int i = 0;
			int destIndex = 0;
			byte keta = 0;

			// i is the number of bytes left; destIndex is the read offset into temp_buffer and
			// source is the write offset into buffer.
			for (i = length; i > 0; i -= 4, destIndex += 4)
			{
				if (i >= 4)
				{
					binaryVal = (((long)temp_buffer[destIndex + 0] << 24) & 0xFF000000);
					binaryVal += (((long)temp_buffer[destIndex + 1] << 16) & 0x00FF0000);
					binaryVal += (((long)temp_buffer[destIndex + 2] << 8) & 0x0000FF00);
					binaryVal += (((long)temp_buffer[destIndex + 3] << 0) & 0x000000FF);
				}
				else
				{
					// A short final group is padded with zero bytes at the low end, and still
					// produces five characters unless all of it is zero.
					binaryVal = 0;
					switch (i % 4)
					{
						case 3:
							binaryVal = (((long)temp_buffer[destIndex + 0] << 24) & 0xFF000000);
							binaryVal += (((long)temp_buffer[destIndex + 1] << 16) & 0x00FF0000);
							binaryVal += (((long)temp_buffer[destIndex + 2] << 8) & 0x0000FF00);
							break;
						case 2:
							binaryVal = (((long)temp_buffer[destIndex + 0] << 24) & 0xFF000000);
							binaryVal += (((long)temp_buffer[destIndex + 1] << 16) & 0x00FF0000);
							break;
						case 1:
							binaryVal = (((long)temp_buffer[destIndex + 0] << 24) & 0xFF000000);
							break;
						case 0:
						default:
							break;
					}
				}

				// A zero group, including an all-zero padded tail, is written as the single
				// character 'z' instead of five '!'.
				if (binaryVal == 0)
				{
					buffer[source] = 0x7A;//'z'
					source++;
					continue;
				}

				// Divides by powers of 85 (85^4, 85^3, 85^2, 85); the leading digit of any 32-bit
				// value is at most 82, so it fits in a byte.
				keta = (byte)(binaryVal / 52200625);
				buffer[source] = (byte)(keta + 33);
				binaryVal -= (keta * (long)52200625);

				keta = (byte)(binaryVal / 614125);
				buffer[source + 1] = (byte)(keta + 33);
				binaryVal -= (keta * (long)614125);

				keta = (byte)(binaryVal / 7225);
				buffer[source + 2] = (byte)(keta + 33);
				binaryVal -= (keta * (long)7225);

				keta = (byte)(binaryVal / 85);
				buffer[source + 3] = (byte)(keta + 33);
				binaryVal -= (keta * (long)85);

				// Example: bytes 00 00 00 01 give value 1, digits 0,0,0,0,1, written as "!!!!\"".
				buffer[source + 4] = (byte)(binaryVal + 33);

				source += 5;
			}

			return source;
		}

		/// <summary>
		/// Produces the PJL and PostScript byte sequences for job start, job end, page start and
		/// page end from one set of device and print parameters.
		/// </summary>
		public class BrPostScript
		{
			const byte ESC = 27;
			const string PJL_JOB_START = "\u001B%-12345X@PJL JOB\n";
			/// <summary>
			/// Placeholders: copies, render mode, duplex text (which supplies its own newline),
			/// page width and height, resolution dictionary entries, input tray entries and output
			/// tray entries.
			/// </summary>
			const string PJL_JOB_PARAM =
				"@PJL SET COPIES={0:D}\n"
				 + "@PJL SET RENDERMODE={1}\n"
				 + "@PJL SET DUPLEX={2}"
				 + "@PJL ENTER LANGUAGE = POSTSCRIPT \n"
				 + "%%!PS-Adobe-3.0\n"
				 + "<< /PageSize [{3:D} {4:D}] /ImagingBBox null {5} {6} {7} >> setpagedevice\n";

			/// <summary>
			/// Placeholders: image pixel width and height, translate offsets, scale width and
			/// height, and the image matrix; the image data follows the header inline from the
			/// current file.
			/// </summary>
			const string PJL_PAGE_START =
				"/DeviceRGB setcolorspace\n"
				 + "/yoko {0:D} def\n"
				 + "/tate {1:D} def\n"
				 + "{2:D} {3:D} translate\n"
				 + "{4:D} {5:D} scale\n"
				 + "<<\n"
				 + "\t/ImageType 1\n"
				 + "\t/Width yoko\n"
				 + "\t/Height tate\n"
				 + "\t/BitsPerComponent 8\n"
				 + "\t/ImageMatrix {6}\n"
				 + "\t/Decode [0 1 0 1 0 1]\n"
				 + "\t/DataSource currentfile /ASCII85Decode filter /DCTDecode filter\n"
				 + ">>\n"
				 + "%%%%BeginBinary\n"
				 + "image\n";
			/// <summary>
			/// "~&gt;" closes the ASCII85 stream that follows the page header, before the page is
			/// shown.
			/// </summary>
			const string PJL_PAGE_END = "~>\n%%EndBinary\nshowpage\n";
			const string PJL_CANCEL_PAGE_END = "~>\n";
			/// <summary>
			/// Closes the PostScript document and the PJL job with universal exit sequences around
			/// the end-of-job command.
			/// </summary>
			const string PJL_JOB_END = "%%EOF\n\u001B%-12345X\u001B%-12345X@PJL EOJ \n\u001B%-12345X";

			/// <summary>
			/// Multiplies paper and printable-area sizes into the units used for the page size and
			/// placement values.
			/// </summary>
			const double INCH_PER_POINT = 72.0f;
			BrDeviceSpec mDeviceSpec;
			BrPrintParameters mParameters;

			public BrPostScript(BrDeviceSpec deviceSpec, BrPrintParameters param)
			{
				mDeviceSpec = deviceSpec;
				mParameters = param;
			}

			/// <summary>
			/// Builds the job header. Copies, render mode, duplex binding, hardware resolution,
			/// page size and tray selection are all derived here.
			/// </summary>
			public byte[] jobStart()
			{
				int copies = mParameters.copyCount;

				// The builder repeats the data for collated copies, so the printer itself is asked
				// for one copy.
				if (mParameters.collate == BrPrintCollate.ON)
				{
					//Mutiple Copy only, Copy count is only 1 to printer.
					copies = 1;
				}

				// set rendermode
				string rendermode = "COLOR";
				if (mParameters.color != BrColorProcessing.FullColor)
				{
					rendermode = "GRAYSCALE";
				}

				//			 * @PJL SET DUPLEX	= {2}$DUPLEX
				//			 *												 * ON
				//			 *												 * @PJL SET BINDING = LONGEDGE
				//			 * ON 
				//			 * @PJL SET BINDING = SHORTEDGE
				//			 * or
				//			 * OFF
				string duplex = "OFF\n";
				if (mParameters.duplex == BrDuplex.FlipOnLongEdge)
				{
					duplex = "ON\n@PJL SET BINDING=LONGEDGE\n";
				}
				else if (mParameters.duplex == BrDuplex.FlipOnShortEdge)
				{
					duplex = "ON\n@PJL SET BINDING=SHORTEDGE\n";
				}

				// resolution
				string res = "";

				// Inkjet printers and the Cobra device type always get 600x600, whatever the
				// quality.
				if (mDeviceSpec.PrinterSpec.PrinterType == BrPrinterModelType.PRINT_INKJET || mDeviceSpec.DeviceType == BrDeviceModelType.Cobra)
				{
					res = "/HWResolution [600 600]";
				}
				else
				{
					switch (mParameters.quality)
					{
						case BrPrintOutputQuality.Document:
						case BrPrintOutputQuality.Photographic:
						case BrPrintOutputQuality.Fine:

							// At the higher qualities, a color-capable printer gets 600x600 with
							// an extra setting; a monochrome printer gets 1200x1200 and the
							// true1200 toggle if that key exists.
							if (mDeviceSpec != null && mDeviceSpec.PrinterSpec.SupportPrintColor.Contains(BrColorProcessing.FullColor))
							{
								res = "/BRApt 2 /HWResolution [600 600]";
							}
							else
								res = "/HWResolution [1200 1200] statusdict /true1200 known {statusdict begin false true1200 end} if";

							break;
						case BrPrintOutputQuality.Draft:
						default:
							res = "/HWResolution [600 600]";
							break;
					}
				}

				// set paper size
				BrMediaSize mediaSize = mParameters.paperSize;

				var brPaper = BrDeviceMasterData.BrPaper.PaperSizes[mediaSize];

				// Rounded to nearest: a width of 8.5 gives 612.0 + 0.5, which becomes 612.
				int width = (int)((double)brPaper.Width * INCH_PER_POINT + 0.5f);
				int height = (int)((double)brPaper.Height * INCH_PER_POINT + 0.5f);

				string setTrayOrganizEachTray = String.Empty;
				// DefaultTray, and any tray not listed, adds no input-tray entries to the page
				// device dictionary.
				if (mParameters.inputTray != BrPaperFeedingTray.DefaultTray)
				{
					switch (mParameters.inputTray)
					{
						case BrPaperFeedingTray.AutoTray:
							setTrayOrganizEachTray = "/ManualFeed false /BRTraysw true";
							break;

						case BrPaperFeedingTray.MPTray:
							setTrayOrganizEachTray = "/ManualFeed false /BRTraysw false /BRFeeder 4";
							break;

						case BrPaperFeedingTray.Tray1:
							setTrayOrganizEachTray = "/ManualFeed false /BRTraysw false /BRFeeder 0";
							break;

						case BrPaperFeedingTray.Tray2:
							setTrayOrganizEachTray = "/ManualFeed false /BRTraysw false /BRFeeder 1";
							break;
						case BrPaperFeedingTray.Tray3:
							setTrayOrganizEachTray = "/ManualFeed false /BRTraysw false /BRFeeder 2";
							break;
						case BrPaperFeedingTray.Tray4:
							setTrayOrganizEachTray = "/ManualFeed false /BRTraysw false /BRFeeder 3";
							break;
						case BrPaperFeedingTray.Tray5:
							setTrayOrganizEachTray = "/ManualFeed false /BRTraysw false /BRFeeder 5";
							break;
					}
				}

				string setTrayOutput = String.Empty;
				// Undefined, Mx_Sorter and Mx_Stacker add nothing. Every other value gets the
				// full-bin setting, even if it has no out-bin mode case.
				if (mParameters.outputTray != BrPaperEjectionTray.Undefined
					&& mParameters.outputTray != BrPaperEjectionTray.Mx_Sorter && mParameters.outputTray != BrPaperEjectionTray.Mx_Stacker)
				{
					StringBuilder sb = new StringBuilder();
					switch (mParameters.outputTray)
					{
						case BrPaperEjectionTray.Auto:
							sb.Append("/BROutbinMode 1");
							break;
						case BrPaperEjectionTray.Tray1:
							sb.Append("/BROutbinMode 0");
							break;
						case BrPaperEjectionTray.Mailbox1:
							sb.Append("/BROutbinMode 11");
							break;
						case BrPaperEjectionTray.Mailbox2:
							sb.Append("/BROutbinMode 12");
							break;
						case BrPaperEjectionTray.Mailbox3:
							sb.Append("/BROutbinMode 13");
							break;
						case BrPaperEjectionTray.Mailbox4:
							sb.Append("/BROutbinMode 14");
							break;
						case BrPaperEjectionTray.Mailbox5:
							sb.Append("/BROutbinMode 15");
							break;
					}

					if (mParameters.useStandardTrayWhenFull)
					{
						sb.Append(" /BROutbinFull 1");
					}
					else
					{
						sb.Append(" /BROutbinFull 0");
					}
					setTrayOutput = sb.ToString();
				}

				String sss = PJL_JOB_START;
				sss += String.Format(PJL_JOB_PARAM, copies, rendermode, duplex, width, height, res, setTrayOrganizEachTray, setTrayOutput);
				return System.Text.Encoding.UTF8.GetBytes(sss);
			}

			public byte[] jobEnd()
			{
				return System.Text.Encoding.UTF8.GetBytes(PJL_JOB_END);
			}

			/// <summary>
			/// Builds a page header that translates and scales the image into the printable area,
			/// then draws it through the image matrix.
			/// </summary>
			public byte[] pageStart(int imageWidth, int imageHeight, BrResolution dpi)
			{
				int width = 0;
				int height = 0;

				BrDeviceMasterData.BrPrintableArea printableArea = BrDeviceMasterData.BrPaper.PaperSizes[mParameters.paperSize].GetPrintableArea(mDeviceSpec.PrinterSpec.PrinterType, mParameters.margin);
				// Truncated, not rounded, unlike the page size in jobStart.
				width = (int)(printableArea.Width * INCH_PER_POINT);
				height = (int)(printableArea.Height * INCH_PER_POINT);

				double scaleWidthRatio = 1.0f;
				double scaleHeightRatio = 1.0f;
				// Corrects for non-square dpi by stretching the lower-resolution axis: 600x300 dpi
				// gives scaleHeightRatio 2, so a 100-pixel-tall image counts as 200.
				if (dpi.Width > dpi.Height)
				{
					scaleHeightRatio = (double)dpi.Width / (double)dpi.Height;
				}
				else if (dpi.Height > dpi.Width)
				{
					scaleWidthRatio = (double)dpi.Height / (double)dpi.Width;
				}

				BrPageImageCreator Creator = new BrPageImageCreator();
				// Decides the fitting scale, whether to rotate, and whether the long side fits,
				// from the corrected image size against the printable area.
				BrConvertSetting cs_info = new BrConvertSetting((int)((float)imageWidth * scaleWidthRatio), (int)((float)imageHeight * scaleHeightRatio), width, height, new BrPageImageParams(mParameters, mDeviceSpec));

				// Y: 0.4cm - in terms of point.
				// set YOKO x TATE size as same as image size
				int left_margin = 0 + 12;
				int bottom_margin = 0 + 12;
				// The fitted axis keeps the full printable length and the other is centered: width
				// 500 with a scaled image of 400 gives 12 + (100/2 + 0.5), truncated to 62, as the
				// left offset.
				if (cs_info.mLongSideFittingFlag)
				{
					if (cs_info.rotateFlag)
					{       // long-fitting && rotate
						left_margin = left_margin + (int)((width - (cs_info.mUseInputWidth * cs_info.scale)) / 2f + 0.5);
						width = (int)(imageHeight * cs_info.scale);
						width = (int)(width * scaleHeightRatio);
					}
					else
					{           // long-fitting
						left_margin = left_margin + (int)((width - (cs_info.mUseInputWidth * cs_info.scale)) / 2f + 0.5);
						width = (int)(imageWidth * cs_info.scale);
						width = (int)(width * scaleWidthRatio);
					}
				}
				else
				{
					if (cs_info.rotateFlag)
					{ // short-fitting && rotate
						bottom_margin = bottom_margin + (int)((height - (cs_info.mUseInputHeight * cs_info.scale)) / 2f + 0.5);
						height = (int)(imageWidth * cs_info.scale);
						height = (int)(height * scaleWidthRatio);
					}
					else
					{           // short-fitting
						bottom_margin = bottom_margin + (int)((height - (cs_info.mUseInputHeight * cs_info.scale)) / 2f + 0.5);
						height = (int)(imageHeight * cs_info.scale);
						height = (int)(height * scaleHeightRatio);
					}
				}

				// image matrix
				string imgMtx = null;
				// Maps image pixels onto the unit square with the first row at the top; the
				// rotated form swaps the axes so the image turns a quarter.
				if (cs_info.rotateFlag)
				{
					imgMtx = String.Format(CultureInfo.InvariantCulture.NumberFormat,
						"[0 {0:D} neg {1:D} neg 0 {2:D} {3:D}]",
						imageHeight, imageWidth, imageWidth, imageHeight);
				}
				else
				{
					imgMtx = String.Format(CultureInfo.InvariantCulture.NumberFormat,
						"[{0:D} 0 0 {1:D} neg 0 {2:D}]",
						imageWidth, imageHeight, imageHeight);
				}

				// page header
				string command = String.Format(CultureInfo.InvariantCulture.NumberFormat,
							PJL_PAGE_START,
							imageWidth,
							imageHeight,
							left_margin,
							bottom_margin,
							width,
							height,
							imgMtx);

				// Encoded as UTF-8, but every character in these templates is ASCII.
				return System.Text.Encoding.UTF8.GetBytes(command);
			}

			public byte[] pageEnd()
			{
				return System.Text.Encoding.UTF8.GetBytes(PJL_PAGE_END);
			}

			// cancelPrint
			public byte[] jobCancel()
			{
				// Cancelling reuses the job-end sequence, so an aborted stream still closes the
				// PostScript document and the PJL job.
				return jobEnd();
			}

			public byte[] pageCancel()
			{
				// Ends only the ASCII85 data, without the binary end marker or showpage.
				return System.Text.Encoding.UTF8.GetBytes(PJL_CANCEL_PAGE_END);
			}
		}
	}
}
