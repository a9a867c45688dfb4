/*
 * Turns a list of image files into one fax print job made of data blocks: a command header, one
 * page block per image, and a closing command. The sync and async build methods run the same
 * sequence. They check Params, register a cancel block and emit the job-start block. Then, for
 * each file in turn, they render it through the fax image creator, threshold it to one bit per
 * pixel, compress it with BrMHCompression into a new cache file, and emit a page block whose start
 * command carries that file's byte length. Progress is reported three times per file within an
 * equal share of 0-100. BrFaxCommand builds every command byte string from the same Params.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Common.Util;
using Norvirex.Imaging;
using Norvirex.IO;

namespace Norvirex.DataBuilder {

   public class BrFaxPDLBuilder : BrPDLBuilderBase {
      /// <summary>
      /// Created once per builder from the current environment and shared by the sync and async
      /// paths.
      /// </summary>
      private IBrFaxImageCreator _faxImageCreator = Norvirex.Environment.Current.CreateFaxImageCreator();

      /// <summary>
      /// Both build methods throw InvalidOperationException when this is null; it supplies the
      /// command fields and the image parameters.
      /// </summary>
      public BrFaxTxParameters Params { get; set; }

      /// <summary>
      /// Entries are paired with ImageFiles by index, and the whole list is ignored unless its
      /// count equals ImageFiles.Count.
      /// </summary>
      public List<BrFaxImageHeaderInfo> HeaderInfoList { get; set; }

      /// <summary>
      /// Written as the last field of the DATE command, chosen by StationIdHeaderByDevice.
      /// </summary>
      private const string AddHeaderByDevice = "2";
      private const string DoNotAddHeaderByDevice = "3";
      private const int byteBits = 8;

      public BrFaxPDLBuilder(IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
         : base(callback, cacheDir) {
      }

      /// <summary>
      /// Emits blocks in a fixed order: cancel registration, job start, one page per image file,
      /// then job end. A missing file throws IOException. A cancel seen before a file is rendered
      /// throws OperationCanceledException, so job end is not emitted in either case.
      /// </summary>
      protected override void BuildDataBlocksInternal(IBrPDLDataBlockCreateCallback builder) {
         if (Params == null) {
            throw new InvalidOperationException("No Params");
         }

         var command = new BrFaxCommand(Params);
         // The cancel block is registered before any other block; its command bytes come from
         // jobCancel, which returns an empty array.
         builder.InitializeForProcessCancel(new BrPDLDataBlockCancel(command.jobCancel(), false, false));

         var job_start = new BrPDLDataBlockJob(command.jobStart(), true);
         builder.OnDataBlockCreated(job_start);

         // Integer share of the 0-100 range per file. For example, 3 files give 33 each with
         // offsets 0, 33 and 66. With no image files this division throws DivideByZeroException.
         var progressDeltaMax = 100 / ImageFiles.Count;

         for (var file_index = 0; file_index < ImageFiles.Count; file_index++) {
            var progressOffset = progressDeltaMax * file_index;
            // The 25, 50 and 100 passed below are file-local percentages placed by the coordinator
            // inside this file's slice.
            var coordinator = new BrValueCoordinator(100, progressOffset, progressDeltaMax);

            var printFile = ImageFiles[file_index];

            // The existence check comes before the cancel check, so a missing file reports
            // IOException even if the job was canceled.
            if (false == printFile.Exists()) {
               throw new IOException("jLpr Error opening print file");
            }

            if (IsCanceled()) {
               throw new OperationCanceledException();
            }


            NotifyCreationProgress(coordinator.coordinateValueInRange(25), file_index);

            BrFaxImageHeaderInfo headerInfo = null;
            // On a count mismatch every page gets a null header, not only the unmatched ones.
            if (HeaderInfoList != null && HeaderInfoList.Count == ImageFiles.Count) {
               headerInfo = HeaderInfoList[file_index];
            }
            var mh_file = CreateFaxData(Params.ImageParameters, headerInfo, printFile, CacheDir);

            NotifyCreationProgress(coordinator.coordinateValueInRange(50), file_index);

            // pageStart needs the compressed byte count, so this block can only be built once the
            // .mh file has been written; the length is cast to int.
            builder.OnDataBlockCreated(
                new BrPDLDataBlockPage(
                    pageStart: command.pageStart((int)mh_file.Length()),
                    pageEnd: command.pageEnd(),
                    pageData: new BrSimplePDLFileInfo(mh_file)
                    )
                );

            NotifyCreationProgress(coordinator.coordinateValueInRange(100), file_index);

            // Raised only after the page block has been handed to the builder callback.
            NotifyImageCreated(file_index);
         }

         var job_end = new BrPDLDataBlockJob(command.jobEnd(), true);
         builder.OnDataBlockCreated(job_end);
      }

      /// <summary>
      /// Renders the image, copies its size and ARGB8888 pixels, thresholds them, compresses the
      /// bits and writes them to a randomly named .mh file in cacheDir. It returns that file for
      /// the caller to send as page data.
      /// </summary>
      private IBrFileInfo CreateFaxData(BrFaxImageParameters parameters, BrFaxImageHeaderInfo headerInfo, IBrFileInfo printFile, IBrDirectoryInfo cacheDir) {
         BrPixels pixels = null;
         int width, height;

         // The rendered image is disposed once width, height and pixels are copied out, so only
         // the pixel buffer lives on.
         using (var img = _faxImageCreator.CreateFaxImage(printFile, parameters, headerInfo)) {
            width = img.Width;
            height = img.Height;
            pixels = img.GetPixels(BrPixels.BrColorFormat.ARGB8888);
         }

         // Throws IOException when the pixel width is not a multiple of 8.
         var bmparray = Create1bppBWImageByteArray(pixels, parameters.BWThreshold);

         var mh_file = cacheDir.CreateNewFile(Path.GetRandomFileName() + ".mh");
         // The file is created first and then opened with BrFileMode.Open to write the compressed
         // bytes into it.
         using (var mh_stream = mh_file.Open(BrFileMode.Open)) {

            // MaxWidth is 216, which is the byte count per input row that the compressor expects
            // (216 × 8 = 1728 pixels); row ends are found at byte indices that are one less than a
            // multiple of it. The true argument appends five extra EOL codes after the last row.
            BrMHCompression mh = new BrMHCompression(216, true);

            var mhArray = mh.RawToG3(width, height, bmparray);
            mh_stream.Write(mhArray, 0, mhArray.Length);
            mh_stream.Flush();
         }

         return mh_file;
      }

      /// <summary>
      /// Async twin of BuildDataBlocksInternal with the same block order, checks and exceptions;
      /// only the image conversion is awaited.
      /// </summary>
      protected override async Task BuildDataBlocksInternalAsync(IBrPDLDataBlockCreateCallback builder) {
         if (Params == null) {
            throw new InvalidOperationException("No Params");
         }

         var command = new BrFaxCommand(Params);
         builder.InitializeForProcessCancel(new BrPDLDataBlockCancel(command.jobCancel(), false, false));

         var job_start = new BrPDLDataBlockJob(command.jobStart(), true);
         builder.OnDataBlockCreated(job_start);

         // Same per-file progress share as the sync path, and the same DivideByZeroException when
         // there are no files.
         int progressDeltaMax = 100 / ImageFiles.Count;

         for (var file_index = 0; file_index < ImageFiles.Count; file_index++) {
            var progressOffset = progressDeltaMax * file_index;
            var coordinator = new BrValueCoordinator(100, progressOffset, progressDeltaMax);

            var printFile = ImageFiles[file_index];

            if (false == printFile.Exists()) {
               throw new IOException("jLpr Error opening print file");
            }

            if (IsCanceled()) {
               throw new OperationCanceledException();
            }

            NotifyCreationProgress(coordinator.coordinateValueInRange(25), file_index);

            BrFaxImageHeaderInfo headerInfo = null;
            if (HeaderInfoList != null && HeaderInfoList.Count == ImageFiles.Count) {
               headerInfo = HeaderInfoList[file_index];
            }

            var mh_file = await CreateFaxDataAsync(Params.ImageParameters, headerInfo, printFile, CacheDir);

            NotifyCreationProgress(coordinator.coordinateValueInRange(50), file_index);

            builder.OnDataBlockCreated(
                new BrPDLDataBlockPage(
                            pageStart: command.pageStart((int)mh_file.Length()),
                            pageEnd: command.pageEnd(),
                            pageData: new BrSimplePDLFileInfo(mh_file)
                            )
                        );


            NotifyCreationProgress(coordinator.coordinateValueInRange(100), file_index);

            NotifyImageCreated(file_index);
         }

         var job_end = new BrPDLDataBlockJob(command.jobEnd(), true);
         builder.OnDataBlockCreated(job_end);
      }

      /// <summary>
      /// Rendering runs on the calling context after a short delay. Thresholding, then compressing
      /// and writing, each run on the thread pool through Task.Run. GC.Collect is requested before
      /// each stage so the previous stage's buffers can be reclaimed.
      /// </summary>
      private async Task<IBrFileInfo> CreateFaxDataAsync(BrFaxImageParameters parameters, BrFaxImageHeaderInfo headerInfo, IBrFileInfo printFile, IBrDirectoryInfo cacheDir) {
         BrPixels pixels = null;
         int width = 0, height = 0;

         GC.Collect();
         await Task.Delay(10);

         using (var img = _faxImageCreator.CreateFaxImage(printFile, parameters, headerInfo)) {
            width = img.Width;
            height = img.Height;
            pixels = img.GetPixels(BrPixels.BrColorFormat.ARGB8888);
         }

         GC.Collect();
         // The closure captures pixels and parameters; the bit array it returns feeds the
         // compression task.
         var bmparray = await Task.Run(delegate {
            byte[] ret = Create1bppBWImageByteArray(pixels, parameters.BWThreshold);
            return ret;
         });

         GC.Collect();

         // Creating the file, compressing and writing all happen inside this task, and the task's
         // result is the new .mh file.
         return await Task.Run(delegate {
            var mh_file = cacheDir.CreateNewFile(Path.GetRandomFileName() + ".mh");
            using (var mh_stream = mh_file.Open(BrFileMode.Open)) {

               BrMHCompression mh = new BrMHCompression(216, true);

               var mhArray = mh.RawToG3(width, height, bmparray);
               mh_stream.Write(mhArray, 0, mhArray.Length);
               mh_stream.Flush();
            }

            return mh_file;
         });
      }

      /// <summary>
      /// Packs pixels one bit each, most significant bit first, with rows stored tightly at Width /
      /// 8 bytes. A bit is set when luminance is below bwThreshold, so darker pixels become 1 and
      /// lighter ones stay 0. BW1 input is returned as its own PixelsData array, unconverted.
      /// </summary>
      private byte[] Create1bppBWImageByteArray(BrPixels pixels, int bwThreshold) {
         // This check also applies to BW1 input, before the early return.
         if (pixels.Width % 8 != 0) {
            throw new IOException("The image's width must be a multiple of 8.");
         }

         if (pixels.ColorFormat == BrPixels.BrColorFormat.BW1) {
            return pixels.PixelsData;
         } else {
            // The new array starts zeroed, so only dark pixels need writing; for example, 1728 × 2
            // pixels give 432 bytes.
            byte[] ret = new byte[(pixels.Width * pixels.Height) / 8];

            for (int y = 0; y < pixels.Height; y++) {
               for (int x = 0; x < pixels.Width; x++) {
                  int offset = 0;
                  int lum = 0;

                  switch (pixels.ColorFormat) {
                     // Alpha sits at offset and is never read. The three colour bytes get weights
                     // 0.11, 0.59 and 0.3 in the order their format names them.
                     case BrPixels.BrColorFormat.ABGR8888:
                        offset = (4 * x) + y * pixels.BytesPerRow;
                        lum = (int)(pixels.PixelsData[offset + 1] * 0.11
                                    + pixels.PixelsData[offset + 2] * 0.59
                                    + pixels.PixelsData[offset + 3] * 0.3);
                        break;
                     case BrPixels.BrColorFormat.ARGB8888:
                        offset = (4 * x) + y * pixels.BytesPerRow;
                        lum = (int)(pixels.PixelsData[offset + 1] * 0.3
                                    + pixels.PixelsData[offset + 2] * 0.59
                                    + pixels.PixelsData[offset + 3] * 0.11);
                        break;
                     case BrPixels.BrColorFormat.BGRA8888:
                        offset = (4 * x) + y * pixels.BytesPerRow;
                        lum = (int)(pixels.PixelsData[offset] * 0.11
                                        + pixels.PixelsData[offset + 1] * 0.59
                                        + pixels.PixelsData[offset + 2] * 0.3);
                        break;
                     case BrPixels.BrColorFormat.RGBA8888:
                        offset = (4 * x) + y * pixels.BytesPerRow;
                        lum = (int)(pixels.PixelsData[offset] * 0.3
                                        + pixels.PixelsData[offset + 1] * 0.59
                                        + pixels.PixelsData[offset + 2] * 0.11);
                        break;
                     // The three-byte formats use a stride of 3 per pixel and no alpha.
                     case BrPixels.BrColorFormat.RGB888:
                        offset = (3 * x) + y * pixels.BytesPerRow;
                        lum = (int)(pixels.PixelsData[offset] * 0.3
                                        + pixels.PixelsData[offset + 1] * 0.59
                                        + pixels.PixelsData[offset + 2] * 0.11);
                        break;
                     case BrPixels.BrColorFormat.BGR888:
                        offset = (3 * x) + y * pixels.BytesPerRow;
                        lum = (int)(pixels.PixelsData[offset] * 0.11
                                        + pixels.PixelsData[offset + 1] * 0.59
                                        + pixels.PixelsData[offset + 2] * 0.3);
                        break;
                     // The gray byte is used directly as luminance.
                     case BrPixels.BrColorFormat.Gray8:
                        offset = x + y * pixels.BytesPerRow;
                        lum = pixels.PixelsData[offset];
                        break;
                     // Not reached here, because BW1 input already returned above.
                     case BrPixels.BrColorFormat.BW1:
                        throw new Exception("Unexpected Exception");
                     // Planar layout: three equal planes of Length / 3 bytes each, indexed with
                     // Width as the row stride instead of BytesPerRow, and the weighted sum is
                     // cast to byte.
                     case BrPixels.BrColorFormat.R8_G8_B8:
                        offset = x + y * pixels.Width;
                        lum = (byte)(pixels.PixelsData[offset] * 0.3
                                        + pixels.PixelsData[offset + (pixels.PixelsData.Length / 3)] * 0.59
                                        + pixels.PixelsData[offset + (pixels.PixelsData.Length / 3 * 2)] * 0.11);
                        break;
                     default:
                        throw new NotImplementedException("Unknown color order");
                  }

                  // Example: with Width 16, pixel x=13, y=2 gives idx = 2*2 + 1 = 5 and rem = 5,
                  // so mask 0x80 >> 5 = 0x04 is set.
                  int idx = (y * (pixels.Width / 8)) + x / 8;
                  int rem = x % 8;
                  // A luminance equal to the threshold leaves the bit 0, which counts as white.
                  if (lum < bwThreshold) {
                     ret[idx] |= (byte)(0x80 >> rem);
                  }
               }
            }
            return ret;
         }
      }

      /// <summary>
      /// Builds the job's command bytes from the parameters. Each command begins with ESC, and the
      /// job header and trailer use the PJL strings written below.
      /// </summary>
      public class BrFaxCommand {
         const byte ESC = 0x1b;

         BrFaxTxParameters mParameters;

         public BrFaxCommand(BrFaxTxParameters param) {
            mParameters = param;
         }

         public byte[] jobStart() {
            using (var mem = new MemoryStream()) {

               byte[] buffer;
               mem.WriteByte(ESC);

               var str = "%-12345X@PJL\n@PJL ENTER LANGUAGE=FCL\n";
               buffer = Encoding.UTF8.GetBytes(str);
               mem.Write(buffer, 0, buffer.Length);

               mem.WriteByte(ESC);

               // Uses local time when the job header is built, not when pages are sent.
               var now = DateTime.Now;

               var val = mParameters.StationIdHeaderByDevice ? AddHeaderByDevice : DoNotAddHeaderByDevice;
               // Produces DATE[YYYY/MM/DD(hh:mm:ss)<tab>v], with an unpadded year and the other
               // fields two digits, where v is "2" or "3".
               str = string.Format("DATE[{0:D}/{1:D2}/{2:D2}({3:D2}:{4:D2}:{5:D2})\t{6}]\n", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, val);
               buffer = Encoding.UTF8.GetBytes(str);
               mem.Write(buffer, 0, buffer.Length);

               mem.WriteByte(ESC);

               str = string.Format("RESOLUTION[{0}]\n", ConvertResolutionToString(mParameters.ImageParameters.Quality));
               buffer = Encoding.UTF8.GetBytes(str);
               mem.Write(buffer, 0, buffer.Length);

               // Each number gets its own DIALNUM/SENDFAX pair; an empty list writes no dial
               // commands at all.
               foreach (var num in mParameters.DialNumbers) {
                  mem.WriteByte(ESC);

                  str = string.Format("DIALNUM[{0}]\n", num);
                  buffer = Encoding.UTF8.GetBytes(str);
                  mem.Write(buffer, 0, buffer.Length);

                  mem.WriteByte(ESC);

                  str = string.Format("SENDFAX[]\n");
                  buffer = Encoding.UTF8.GetBytes(str);
                  mem.Write(buffer, 0, buffer.Length);
               }
               return mem.ToArray();
            }
         }

         public byte[] jobEnd() {
            using (MemoryStream mem = new MemoryStream()) {
               mem.WriteByte(ESC);

               var str = "%-12345X";
               var buffer = Encoding.UTF8.GetBytes(str);
               mem.Write(buffer, 0, buffer.Length);

               return mem.ToArray();
            }
         }

         /// <summary>
         /// Combined with the page data and pageEnd, the block reads ESC PUTDATA[&lt;decimal
         /// length&gt;,&lt;compressed bytes&gt;] followed by a newline; the length must equal the
         /// data's byte count.
         /// </summary>
         public byte[] pageStart(int pageLength) {
            using (var mem = new MemoryStream()) {

               mem.WriteByte(ESC);

               var str = string.Format("PUTDATA[{0:D},", pageLength);
               var buffer = Encoding.UTF8.GetBytes(str);
               mem.Write(buffer, 0, buffer.Length);

               return mem.ToArray();
            }
         }

         public byte[] pageEnd() {
            return Encoding.UTF8.GetBytes("]\n");
         }

         public byte[] jobCancel() {
            return new byte[0];
         }

         /// <summary>
         /// Any value other than Standard, including unlisted ones, maps to FINE.
         /// </summary>
         static string ConvertResolutionToString(BrFaxResolution resolution) {
            string ret = "FINE";
            switch (resolution) {
               case (BrFaxResolution.Standard):
                  ret = "STD";
                  break;
               case (BrFaxResolution.Fine):
                  ret = "FINE";
                  break;
            }
            return ret;
         }
      }
   }
}
