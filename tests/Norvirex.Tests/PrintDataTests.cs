/*
 * Checks the PCL output for monochrome printing: BrMode1030Compression's raster stream, the PCL
 * builder's page, copies and paper size, how data blocks end after a failed build, and page
 * offsets taken from printable areas. DecodeRaster reads a raster block back into 1-bit rows by
 * undoing its PackBits-style runs and padding each row to full width. Black tests one pixel of
 * such a row, so tests can compare the output with the input pixels or count black ones. Builder
 * tests draw a page image with TestFiles.Page, build a stream for a stored device spec, and search
 * the result as ISO-8859-1 text.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.DataBuilder;
using Norvirex.Environment;
using Norvirex.IO;
using Xunit;

namespace Norvirex.Tests
{
    /// <summary>
    /// PCL raster data (mode 1030 page) and the paper rules the page images rest on.
    /// </summary>
    public class PrintDataTests
    {
        /// <summary>
        /// Reads ESC*r#S ESC*r1A (ESC*b#W + PackBits row)... ESC*rB back into 1-bit rows.
        /// </summary>
        private static string Take(byte[] data, ref int pos, string prefix)
        {
            // Fails unless the escape prefix sits at pos, then returns the decimal digits after
            // it, possibly none, and leaves pos on the first non-digit: "ESC*b12W" gives "12" with
            // pos on 'W'.
            Assert.Equal(prefix, Encoding.ASCII.GetString(data, pos, prefix.Length));
            pos += prefix.Length;
            int start = pos;
            while (char.IsDigit((char)data[pos])) pos++;
            return Encoding.ASCII.GetString(data, start, pos - start);
        }

        private static List<byte[]> DecodeRaster(byte[] data, ref int pos, out int width)
        {
            // ESC*r<width>S gives the row width in pixels.
            width = int.Parse(Take(data, ref pos, "\u001B*r"));
            Assert.Equal((byte)'S', data[pos++]);
            // The start-raster command must have no digits after "1A".
            Assert.Equal("", Take(data, ref pos, "\u001B*r1A"));
            // Bytes per row, rounded up: 1000 pixels give 125 bytes.
            int stride = (width + 7) / 8;
            var rows = new List<byte[]>();
            // Rows follow until the four-byte end-raster command ESC*rB.
            while (Encoding.ASCII.GetString(data, pos, 4) != "\u001B*rB")
            {
                // Each row is ESC*b<count>W followed by count coded bytes.
                int count = int.Parse(Take(data, ref pos, "\u001B*b"));
                Assert.Equal((byte)'W', data[pos++]);
                var row = new List<byte>();
                int end = pos + count;
                while (pos < end)
                {
                    // The control byte is read as signed: 0 to 127 copies the next n+1 bytes as
                    // they are, a negative n repeats the following byte 1-n times, so -3 gives 4
                    // copies.
                    sbyte n = (sbyte)data[pos++];
                    if (n >= 0)
                    {
                        row.AddRange(data.Skip(pos).Take(n + 1));
                        pos += n + 1;
                    }
                    else
                    {
                        row.AddRange(Enumerable.Repeat(data[pos++], 1 - n));
                    }
                }
                // The runs must use up exactly count bytes.
                Assert.Equal(end, pos);
                Assert.True(row.Count <= stride);
                // A row can stop before its full width; the missing bytes are zero, which is
                // white, so an all-white row can be sent as ESC*b0W.
                row.AddRange(new byte[stride - row.Count]);
                rows.Add(row.ToArray());
            }
            // Steps over ESC*rB so pos ends just after the block.
            pos += 4;
            return rows;
        }

        private static bool Black(byte[] row, int x)
        {
            // Pixels are packed most significant bit first: x = 10 tests byte 1 with mask 0x20.
            return (row[x >> 3] & (0x80 >> (x & 7))) != 0;
        }

        [Fact]
        public void Mode1030Raster_RowsDecodeBackToThePage()
        {
            // 1000 pixels wide: long white and black runs, a dithered stretch and a white row
            int width = 1000, height = 4;
            // One gray byte per pixel, row after row, where 255 is white and 0 black.
            byte[] gray = new byte[width * height];
            // A fixed seed gives the same dithered stretch on every run.
            var random = new Random(5);
            for (int x = 0; x < width; x++)
            {
                // Row 0 is white up to pixel 299, black from 300 to 699 and random after; row 1 is
                // dark at every third pixel; row 2 is white; row 3 is light gray with a black last
                // pixel.
                gray[x] = (byte)(x < 300 ? 255 : x < 700 ? 0 : random.Next(256));
                gray[width + x] = (byte)(x % 3 == 0 ? 10 : 250);
                gray[2 * width + x] = 255;
                gray[3 * width + x] = (byte)(x == width - 1 ? 0 : 200);
            }
            IBrDirectoryInfo cache = TestFiles.Cache(TestFiles.Folder());

            // The compressed raster is written as a file into the cache folder and read back from
            // disk.
            IBrFileInfo file = BrMode1030Compression.CreateRasterData(gray, width, height, cache);

            byte[] data = File.ReadAllBytes(file.GetAbsolutePath());
            int pos = 0;
            List<byte[]> rows = DecodeRaster(data, ref pos, out int decodedWidth);
            // The file must hold one raster block and nothing after it.
            Assert.Equal(data.Length, pos);
            Assert.Equal(width, decodedWidth);
            Assert.Equal(height, rows.Count);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // A pixel must be black exactly where its gray value is below THRESHOLD.
                    Assert.True(Black(rows[y], x) == (gray[y * width + x] < BrMode1030Compression.THRESHOLD), $"pixel {x},{y}");
                }
            }
            // the white row is sent empty, the long runs are coded short
            Assert.Contains("\u001B*b0W", Encoding.ASCII.GetString(data));
            // The output must be smaller than the 500 bytes of the uncompressed bits (1000 × 4 /
            // 8).
            Assert.True(data.Length < width * height / 8);
        }

        [Fact]
        public void PclBuilder_PageHoldsTheRasterOfTheImage()
        {
            string dir = TestFiles.Folder();
            BrDeviceSpec spec = BrDeviceSpec.StoredDeviceInfo("MFC-9420CN");
            var param = new BrPrintParameters { encoding = BrPrinterPDL.PCL_BrMonochrome, quality = BrPrintOutputQuality.Normal };
            // The builder is chosen from the device spec and the PCL encoding in param; NoCallback
            // and the cache folder are passed in.
            BrPrintPDLBuilderBase builder = BrPrintPDLBuilderFactory.createPDLBuilder(spec, param, new NoCallback(), TestFiles.Cache(dir));
            builder.ImageFiles = new List<IBrFileInfo> { Current.FileSystem.CreateBrFileInfo(TestFiles.Page(dir, "a.png", ImageFormat.Png)) };

            BrPDLStream stream = builder.BuildStream();

            byte[] data = TestFiles.Read(stream);
            // ISO-8859-1 turns each byte into exactly one char, so an index found in text is also
            // the right offset in data.
            string text = Encoding.GetEncoding("iso-8859-1").GetString(data);
            // The job opens with the universal exit sequence followed by PJL.
            Assert.StartsWith("\u001B%-12345X@PJL", text);
            Assert.Contains("@PJL SET RESOLUTION=300", text);
            // Adding 8 skips the eight chars of ESC*b1030M, so decoding starts at the raster right
            // after the compression mode.
            int pos = text.IndexOf("\u001B*b1030M") + 8;
            List<byte[]> rows = DecodeRaster(data, ref pos, out int width);
            // The raster block must be followed directly by a form feed.
            Assert.Equal('\f', text[pos]);
            // the black bar across the top of the image, the white area beside the middle bar
            // the image is drawn 1:1 (no scaling): its two black bars are 400x20 + 200x40 pixels
            int black = rows.Sum(r => r.Sum(b => Convert.ToString(b, 2).Count(c => c == '1')));
            // The two bars hold 400×20 + 200×40 = 16000 black pixels; the range allows for
            // rounding at the edges.
            Assert.InRange(black, 15500, 16500);
            // The raster has page size, far larger than the drawn bars.
            Assert.True(rows.Count > 3000 && width > 2000, rows.Count + " x " + width);
            // The output closes with PJL EOJ and a final universal exit sequence.
            Assert.EndsWith("\u001B%-12345X@PJL EOJ \n\u001B%-12345X", text);
        }

        [Fact]
        public void BlocksOfAFailedBuild_EndInsteadOfWaiting()
        {
            string dir = TestFiles.Folder();
            BrDeviceSpec spec = BrDeviceSpec.StoredDeviceInfo("MFC-9420CN");
            // borderless is refused before the job starts; a missing page image fails after the job start
            foreach (BrPrintMargin margin in new[] { BrPrintMargin.Borderless, BrPrintMargin.Normal })
            {
                var param = new BrPrintParameters { encoding = BrPrinterPDL.PCL_BrMonochrome, quality = BrPrintOutputQuality.Normal, margin = margin };
                BrPrintPDLBuilderBase builder = BrPrintPDLBuilderFactory.createPDLBuilder(spec, param, new NoCallback(), TestFiles.Cache(dir));
                // gone.png is never created, so loading the page image fails.
                builder.ImageFiles = new List<IBrFileInfo> { Current.FileSystem.CreateBrFileInfo(Path.Combine(dir, "gone.png")) };
                var blocks = new BrPDLDataBlocks();
                // The build throws for both margins, before or after the job start.
                Assert.ThrowsAny<Exception>(() => builder.BuildDataBlocks(blocks));

                // Reads blocks on another task until GetDataBlock returns null; if the failed
                // build left the blocks open, the reader would block and the 5 s wait would fail.
                Task<int> reading = Task.Run(() => { int n = 0; while (blocks.GetDataBlock() != null) n++; return n; });
                Assert.True(reading.Wait(5000), margin + ": the reader still waits for blocks");
                // For both margins the blocks record the failure as an invalid argument.
                Assert.Equal(BrPDLDataBlocksErrorState.ErrorByInvalidArgument, blocks.State);
            }
        }

        [Theory]
        [InlineData(BrPrintCollate.OFF, 1, 3)]
        [InlineData(BrPrintCollate.ON, 3, 1)]
        public void PclBuilder_CopiesAreSetsOnlyWhenCollated(BrPrintCollate collate, int jobs, int copiesPerJob)
        {
            string dir = TestFiles.Folder();
            // Three copies of a one-page document, either collated or not.
            var param = new BrPrintParameters { encoding = BrPrinterPDL.PCL_BrMonochrome, quality = BrPrintOutputQuality.Normal, copyCount = 3, collate = collate };
            BrPrintPDLBuilderBase builder = BrPrintPDLBuilderFactory.createPDLBuilder(BrDeviceSpec.StoredDeviceInfo("MFC-9420CN"), param, new NoCallback(), TestFiles.Cache(dir));
            builder.ImageFiles = new List<IBrFileInfo> { Current.FileSystem.CreateBrFileInfo(TestFiles.Page(dir, "a.png", ImageFormat.Png)) };

            string text = Encoding.GetEncoding("iso-8859-1").GetString(TestFiles.Read(builder.BuildStream()));

            // each job is one set; the PCL copy count makes each page that many times
            string[] jobTexts = text.Split(new[] { "@PJL ENTER LANGUAGE=PCL" }, StringSplitOptions.None).Skip(1).ToArray();
            // Splitting on the PCL language entry and skipping the text before it leaves one piece
            // per job: collated gives 3 jobs with ESC&l1X, uncollated 1 job with ESC&l3X.
            Assert.Equal(jobs, jobTexts.Length);
            Assert.All(jobTexts, job => Assert.Contains("\u001B&l" + copiesPerJob + "X", job));
        }

        [Theory]
        [InlineData(BrPrinterModelType.PRINT_LASER)]
        [InlineData(BrPrinterModelType.PRINT_INKJET)]
        public void PageOffset_IsHalfTheMarginOfThePrintableArea(BrPrinterModelType printerType)
        {
            // A virtual device spec with the print function only, the given printer type and A4
            // paper.
            BrDeviceSpec spec = BrDeviceSpec.VirtualDeviceInfo(new List<BrDeviceFunction> { BrDeviceFunction.Print }, printerType, BrScannerModelType.MFCScanner, BrMediaSize.ISO_A4);
            foreach (BrPrintMargin margin in new[] { BrPrintMargin.Normal, BrPrintMargin.Borderless })
            {
                var param = new BrPrintParameters { margin = margin, paperSize = BrMediaSize.ISO_A4 };
                // BrPageImageParams works out Offset from the print parameters and the device
                // spec.
                var page = new Norvirex.Imaging.BrPageImageParams(param, spec);
                BrDeviceMasterData.BrPaper paper = BrDeviceMasterData.BrPaper.PaperSizes[BrMediaSize.ISO_A4];
                BrDeviceMasterData.BrPrintableArea area = paper.GetPrintableArea(printerType, margin);
                // The offset centres the printable area on the paper: half the difference in width
                // and in height, compared to 3 decimal places.
                Assert.Equal((paper.Width - area.Width) / 2, page.Offset.X, 3);
                Assert.Equal((paper.Height - area.Height) / 2, page.Offset.Y, 3);
            }
        }

        [Fact]
        public void PclBuilder_JisB5AtHalfTheRequestedResolution()
        {
            string dir = TestFiles.Folder();
            BrDeviceSpec spec = BrDeviceSpec.StoredDeviceInfo("MFC-9420CN");
            // 300 dpi output for an image given at 600 dpi: drawn at half its pixel size
            var param = new BrPrintParameters { encoding = BrPrinterPDL.PCL_BrMonochrome, quality = BrPrintOutputQuality.Normal, paperSize = BrMediaSize.JIS_B5,
                scale = BrPrintScale.CustomScaling, resolution = new BrResolution(600, 600) };
            BrPrintPDLBuilderBase builder = BrPrintPDLBuilderFactory.createPDLBuilder(spec, param, new NoCallback(), TestFiles.Cache(dir));
            builder.ImageFiles = new List<IBrFileInfo> { Current.FileSystem.CreateBrFileInfo(TestFiles.Page(dir, "a.png", ImageFormat.Png)) };

            byte[] data = TestFiles.Read(builder.BuildStream());

            string text = Encoding.GetEncoding("iso-8859-1").GetString(data);
            // The page-size command must carry 45, the code expected for the JIS B5 request.
            Assert.Contains("\u001B&l45A", text);
            // As above, adding 8 skips ESC*b1030M to reach the raster.
            int pos = text.IndexOf("\u001B*b1030M") + 8;
            int black = DecodeRaster(data, ref pos, out int width).Sum(r => r.Sum(b => Convert.ToString(b, 2).Count(c => c == '1')));
            // Half the resolution halves the image in both directions, so 16000 / 4 = 4000 black
            // pixels, inside 3500 to 4500.
            Assert.InRange(black, 3500, 4500);
        }
    }
}
