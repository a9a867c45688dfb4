/*
 * Builds a fax job from a generated page and takes the MH payload out of the job's
 * PUTDATA[length,bytes] block. It decodes that payload with a small T.4 decoder and compares every
 * pixel against the fax image creator's output for the same page, thresholded by luminance. The
 * decoder turns the bytes into a string of '0' and '1' characters. It looks up each code word by
 * growing a prefix until it matches the white or the black table, switching tables after every
 * run.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.DataBuilder;
using Norvirex.Environment;
using Norvirex.Imaging;
using Norvirex.IO;
using Xunit;

namespace Norvirex.Tests
{
    /// <summary>
    /// Fax data: the page's MH (ITU-T T.4, one-dimensional) rows decode back to the fax image.
    /// </summary>
    public class FaxDataTests
    {
        // T.4 code words: terminating codes 0..63, then make-up codes 64..1728 (step 64)
        private static readonly string[] WhiteCodes = (
            "00110101 000111 0111 1000 1011 1100 1110 1111 10011 10100 00111 01000 001000 000011 110100 110101 " +
            "101010 101011 0100111 0001100 0001000 0010111 0000011 0000100 0101000 0101011 0010011 0100100 0011000 " +
            "00000010 00000011 00011010 00011011 00010010 00010011 00010100 00010101 00010110 00010111 00101000 " +
            "00101001 00101010 00101011 00101100 00101101 00000100 00000101 00001010 00001011 01010010 01010011 " +
            "01010100 01010101 00100100 00100101 01011000 01011001 01011010 01011011 01001010 01001011 00110010 " +
            "00110011 00110100 " +
            "11011 10010 010111 0110111 00110110 00110111 01100100 01100101 01101000 01100111 011001100 011001101 " +
            "011010010 011010011 011010100 011010101 011010110 011010111 011011000 011011001 011011010 011011011 " +
            "010011000 010011001 010011010 011000 010011011").Split(' ');
        /// <summary>
        /// Laid out like WhiteCodes: the terminating codes for runs 0 to 63 come first, followed by
        /// the make-up codes, with Table assigning the run lengths by position.
        /// </summary>
        private static readonly string[] BlackCodes = (
            "0000110111 010 11 10 011 0011 0010 00011 000101 000100 0000100 0000101 0000111 00000100 00000111 " +
            "000011000 0000010111 0000011000 0000001000 00001100111 00001101000 00001101100 00000110111 00000101000 " +
            "00000010111 00000011000 000011001010 000011001011 000011001100 000011001101 000001101000 000001101001 " +
            "000001101010 000001101011 000011010010 000011010011 000011010100 000011010101 000011010110 " +
            "000011010111 000001101100 000001101101 000011011010 000011011011 000001010100 000001010101 " +
            "000001010110 000001010111 000001100100 000001100101 000001010010 000001010011 000000100100 " +
            "000000110111 000000111000 000000100111 000000101000 000001011000 000001011001 000000101011 " +
            "000000101100 000001011010 000001100110 000001100111 " +
            "0000001111 000011001000 000011001001 000001011011 000000110011 000000110100 000000110101 " +
            "0000001101100 0000001101101 0000001001010 0000001001011 0000001001100 0000001001101 0000001110010 " +
            "0000001110011 0000001110100 0000001110101 0000001110110 0000001110111 0000001010010 0000001010011 " +
            "0000001010100 0000001010101 0000001011010 0000001011011 0000001100100 0000001100101").Split(' ');
        /// <summary>
        /// Eleven zeros followed by a one; it comes before the first row and after each row.
        /// </summary>
        private const string EOL = "000000000001";

        private static Dictionary<string, int> Table(string[] codes)
        {
            var table = new Dictionary<string, int>();
            for (int i = 0; i < codes.Length; i++)
            {
                // Index 0 to 63 is its own run length, and from 64 on the run is (i - 63) * 64:
                // index 64 gives 64 and index 90 gives 1728. Add throws on a repeated code word.
                table.Add(codes[i], i < 64 ? i : (i - 63) * 64);
            }
            return table;
        }

        /// <summary>
        /// Rows of run lengths (white first) between EOLs; stops at the RTC (six EOLs).
        /// </summary>
        private static List<List<int>> DecodeMH(byte[] data, int width)
        {
            var white = Table(WhiteCodes);
            var black = Table(BlackCodes);
            var bits = new StringBuilder();
            // Each byte becomes eight bits, most significant first, so 0x05 becomes "00000101".
            foreach (byte b in data) bits.Append(Convert.ToString(b, 2).PadLeft(8, '0'));
            string s = bits.ToString();
            int pos = 0;
            Assert.Equal(EOL, s.Substring(pos, 12));
            pos += 12;
            var rows = new List<List<int>>();
            // Each row's closing EOL has already been consumed, so a second EOL in a row marks the
            // start of the RTC. Data that ends early makes Substring throw, which fails the test.
            while (s.Substring(pos, 12) != EOL)
            {
                var runs = new List<int>();
                int sum = 0;
                bool isWhite = true;
                // Runs alternate starting with white, so a row whose first pixel is black starts
                // with a white run of 0.
                while (sum < width)
                {
                    int run = 0, code;
                    do
                    {
                        var table = isWhite ? white : black;
                        // Starts at two bits, the shortest code (black "11" and "10"), and
                        // lengthens one bit at a time up to 13. The codes are prefix-free, so the
                        // first match is the right one.
                        int len = 2;
                        while (!table.TryGetValue(s.Substring(pos, len), out code))
                        {
                            len++;
                            Assert.True(len <= 13, $"no code at bit {pos}, row {rows.Count}");
                        }
                        pos += len;
                        run += code;
                    } while (code >= 64);
                    runs.Add(run);
                    sum += run;
                    isWhite = !isWhite;
                }
                // A row whose runs overshoot the width fails here instead of spilling into the
                // next row.
                Assert.Equal(width, sum);
                Assert.Equal(EOL, s.Substring(pos, 12));
                pos += 12;
                rows.Add(runs);
            }
            for (int i = 0; i < 5; i++)
            {
                // pos still points at the EOL that ended the row loop, so these five checks and
                // the last row's closing EOL make up the RTC's six.
                Assert.Equal(EOL, s.Substring(pos + 12 * i, 12));
            }
            return rows;
        }

        [Fact]
        public void FaxPage_MHRowsDecodeToTheFaxImage()
        {
            string dir = TestFiles.Folder();
            // An 800 by 1100 PNG page.
            IBrFileInfo page = Current.FileSystem.CreateBrFileInfo(TestFiles.Page(dir, "fax.png", ImageFormat.Png, 800, 1100));
            var param = new BrFaxTxParameters(new List<string> { "0123" });
            param.ImageParameters.BinarizationPattern = BrFaxImageBinarizationPattern.Simple;
            var builder = new BrFaxPDLBuilder(new NoCallback(), TestFiles.Cache(dir))
            {
                Params = param,
                ImageFiles = new List<IBrFileInfo> { page },
            };

            BrPDLStream stream = builder.BuildStream();

            byte[] data = TestFiles.Read(stream);
            // ISO-8859-1 maps each byte to exactly one character, so offsets found in the text are
            // also offsets into data.
            string text = Encoding.GetEncoding("iso-8859-1").GetString(data);
            Assert.Contains("\u001BDIALNUM[0123]", text);
            int start = text.IndexOf("PUTDATA[") + 8;
            int comma = text.IndexOf(',', start);
            int length = int.Parse(text.Substring(start, comma - start));
            // The byte after the stated length must close the block, which confirms the length
            // field.
            Assert.Equal("]\n", text.Substring(comma + 1 + length, 2));
            byte[] mh = data.Skip(comma + 1).Take(length).ToArray();

            // the page as the fax image creator makes it, thresholded as the builder documents
            BrPixels pixels;
            // Renders the page with the same image parameters the builder was given, giving the
            // reference image for the comparison.
            using (IBrImage image = Current.CreateFaxImageCreator().CreateFaxImage(page, param.ImageParameters, null))
            {
                pixels = image.GetPixels(BrPixels.BrColorFormat.ARGB8888);
            }
            List<List<int>> rows = DecodeMH(mh, pixels.Width);
            // The 800-pixel page arrives scaled to 1728-pixel fax rows, and each decoded row must
            // cover exactly that width.
            Assert.Equal(1728, pixels.Width);
            Assert.Equal(pixels.Height, rows.Count);
            // q holds the byte offsets of the R, G and B channels inside a four-byte ARGB8888
            // pixel.
            var q = BrPixels.QuantumIndex(BrPixels.BrColorFormat.ARGB8888);
            int blackPixels = 0;
            for (int y = 0; y < pixels.Height; y++)
            {
                int x = 0;
                bool isBlack = false;
                foreach (int run in rows[y])
                {
                    for (int i = 0; i < run; i++, x++)
                    {
                        // Four bytes per pixel along the row; BytesPerRow moves to the row's
                        // start.
                        int o = 4 * x + y * pixels.BytesPerRow;
                        // Weighted luminance; a pixel counts as black when it is below
                        // BWThreshold, so pure white gives 255 and is white.
                        int lum = (int)(pixels.PixelsData[o + q.R] * 0.3 + pixels.PixelsData[o + q.G] * 0.59 + pixels.PixelsData[o + q.B] * 0.11);
                        if ((lum < param.ImageParameters.BWThreshold) != isBlack)
                        {
                            Assert.True(false, $"pixel {x},{y}");
                        }
                        blackPixels += isBlack ? 1 : 0;
                    }
                    isBlack = !isBlack;
                }
            }
            // Ensures the page has enough black content, so an all-white decode cannot pass.
            Assert.True(blackPixels > 10000, "black pixels: " + blackPixels);
        }
    }
}
