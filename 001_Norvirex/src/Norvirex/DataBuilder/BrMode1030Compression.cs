using System;
using System.IO;
using System.Text;
using Norvirex.IO;

namespace Norvirex.DataBuilder
{
    /// <summary>
    /// Makes the raster data of one PCL page for BrPDLPclBuilder, which sends it between the page
    /// start (ESC*b1030M) and the form feed. The 8-bit gray page becomes 1-bit rows (a set bit is
    /// black, gray below THRESHOLD), each row run-length coded (PackBits: a count byte 0..127 is
    /// followed by count+1 literal bytes, a count byte -1..-127 by one byte repeated 1-count times)
    /// and sent as ESC*b#W, inside ESC*r#S ESC*r1A ... ESC*rB. Trailing white bytes of a row are
    /// left out, so a white row is ESC*b0W.
    /// </summary>
    public static class BrMode1030Compression
    {
        public const int THRESHOLD = 128;

        public static IBrFileInfo CreateRasterData(byte[] gray, int width, int height, IBrDirectoryInfo cacheDir)
        {
            IBrFileInfo file = cacheDir.CreateNewFile(Path.GetRandomFileName() + ".pcl");
            using (Stream stream = file.Open(BrFileMode.Open))
            {
                WriteAscii(stream, "\u001B*r" + width + "S\u001B*r1A");
                int stride = (width + 7) / 8;
                byte[] row = new byte[stride];
                for (int y = 0; y < height; y++)
                {
                    Array.Clear(row, 0, stride);
                    int used = 0;
                    for (int x = 0; x < width; x++)
                    {
                        if (gray[y * width + x] < THRESHOLD)
                        {
                            row[x >> 3] |= (byte)(0x80 >> (x & 7));
                            used = (x >> 3) + 1;
                        }
                    }
                    byte[] packed = PackBits(row, used);
                    WriteAscii(stream, "\u001B*b" + packed.Length + "W");
                    stream.Write(packed, 0, packed.Length);
                }
                WriteAscii(stream, "\u001B*rB");
            }
            return file;
        }

        /// <summary>
        /// PackBits coding of the first length bytes of row.
        /// </summary>
        public static byte[] PackBits(byte[] row, int length)
        {
            var output = new MemoryStream();
            int i = 0;
            while (i < length)
            {
                int run = 1;
                while (i + run < length && run < 128 && row[i + run] == row[i])
                {
                    run++;
                }
                if (run > 1)
                {
                    output.WriteByte((byte)(1 - run));
                    output.WriteByte(row[i]);
                    i += run;
                    continue;
                }
                int start = i;
                while (i < length && i - start < 128 && (i + 1 >= length || row[i + 1] != row[i]))
                {
                    i++;
                }
                if (i == start)
                {
                    i++;
                }
                output.WriteByte((byte)(i - start - 1));
                output.Write(row, start, i - start);
            }
            return output.ToArray();
        }

        private static void WriteAscii(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
