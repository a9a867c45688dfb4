using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using EvvaVel;

namespace LorroRio
{
    /// <summary>
    /// Receives the data of one page after DC2 (T.4 data with DLE stuffing, ended by DLE ETX) and
    /// stores it as one image file in the folder and file type of FaxSetting.
    /// </summary>
    internal class PageDataResult : ATReceiveCommand
    {
        private const byte DLE = 0x10;
        private const byte ETX = 0x03;

        private readonly List<byte> page = new List<byte>();
        private bool pendingDLE;
        private string faxName = string.Empty;

        public AtResult Receive(int status, string reslution)
        {
            try
            {
                byte[] data = Systemcommon.TakeImageData();
                int end = ScanPageData(data);
                if (end < 0)
                {
                    return AtResult.Continue;
                }
                Systemcommon.EndImageData(data, end);
                byte[] pageData = page.ToArray();
                page.Clear();
                StorePage(pageData, reslution);
                return AtResult.Ok;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                page.Clear();
                pendingDLE = false;
                return AtResult.Error;
            }
        }

        /// <summary>
        /// Adds the page data of one chunk (DLE DLE is one DLE); returns the offset after DLE ETX,
        /// or -1 while the page goes on.
        /// </summary>
        internal int ScanPageData(byte[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                byte b = data[i];
                if (pendingDLE)
                {
                    pendingDLE = false;
                    if (b == ETX)
                    {
                        return i + 1;
                    }
                    if (b == DLE)
                    {
                        page.Add(DLE);
                    }
                    continue;
                }
                if (b == DLE)
                {
                    pendingDLE = true;
                    continue;
                }
                page.Add(b);
            }
            return -1;
        }

        /// <summary>
        /// Stores the data received so far (Class 1 ECM page end) as a page.
        /// </summary>
        public void SaveECMRecvBuf()
        {
            byte[] pageData = page.ToArray();
            page.Clear();
            StorePage(pageData, "");
        }

        /// <summary>
        /// Stores the page data still held at the end of the fax (Class 1, on EOP).
        /// </summary>
        public void WriteFile(int status)
        {
            if (page.Count > 0)
            {
                SaveECMRecvBuf();
            }
        }

        internal byte[] PageBytes()
        {
            return page.ToArray();
        }

        private void StorePage(byte[] pageData, string reslution)
        {
            FaxSetting setting = parentClass.TopClass.faxsetting;
            FaxJobInfo info = parentClass.TopClass.faxJobInfo;
            int width = setting.ListPageWidth.Count > 0 ? setting.ListPageWidth[setting.ListPageWidth.Count - 1] : 1728;
            int rows = CountRows(pageData);
            // Resolution code of the DCS: 0 normal (98 lines per inch), otherwise fine (196).
            int yres = reslution == "0" ? 98 : 196;

            int pageNo = info.RXFinishPageCount + 1;
            string folder = setting.FaxRXFolder;
            Directory.CreateDirectory(folder);
            if (pageNo == 1)
            {
                // The pages of a fax are named after its receive time; an earlier fax of the same
                // minute keeps its files.
                faxName = info.RXDatatime;
                for (int n = 1; Directory.GetFiles(folder, faxName + "_*").Length > 0; n++)
                {
                    faxName = info.RXDatatime + "-" + n.ToString(CultureInfo.InvariantCulture);
                }
            }
            string name = string.Format(CultureInfo.InvariantCulture, "{0}_{1:D3}", faxName, pageNo);
            string path;
            switch (setting.FaxFileType)
            {
                case FaxFileType.File_PDF:
                    path = Path.Combine(folder, name + ".pdf");
                    File.WriteAllBytes(path, BuildPdf(pageData, width, rows, yres));
                    break;
                case FaxFileType.File_BMP:
                case FaxFileType.File_JPG:
                    string tiff = Path.Combine(folder, name + ".tmp.tif");
                    File.WriteAllBytes(tiff, BuildTiff(pageData, width, rows, yres));
                    bool bmp = setting.FaxFileType == FaxFileType.File_BMP;
                    path = Path.Combine(folder, name + (bmp ? ".bmp" : ".jpg"));
                    using (Image image = Image.FromFile(tiff))
                    {
                        image.Save(path, bmp ? ImageFormat.Bmp : ImageFormat.Jpeg);
                    }
                    File.Delete(tiff);
                    break;
                default:
                    path = Path.Combine(folder, name + ".tif");
                    File.WriteAllBytes(path, BuildTiff(pageData, width, rows, yres));
                    break;
            }

            info.RXFileName = Path.GetFileName(path);
            info.RXFinishPageCount = pageNo;
            info.RXFinishByte += new FileInfo(path).Length;
            Log.Write("Page stored\t" + path);
        }

        /// <summary>
        /// Number of coded lines: each line starts with an EOL (eleven 0 bits, then 1); the EOLs of
        /// the RTC at the end follow each other directly and count no line.
        /// </summary>
        internal static int CountRows(byte[] data)
        {
            List<long> eols = new List<long>();
            int zeros = 0;
            long bit = 0;
            foreach (byte b in data)
            {
                for (int i = 7; i >= 0; i--, bit++)
                {
                    if (((b >> i) & 1) == 0)
                    {
                        zeros++;
                    }
                    else
                    {
                        if (zeros >= 11)
                        {
                            eols.Add(bit);
                        }
                        zeros = 0;
                    }
                }
            }
            int rows = 0;
            for (int i = 0; i < eols.Count; i++)
            {
                bool rtc = i + 1 < eols.Count ? eols[i + 1] - eols[i] == 12 : true;
                if (!rtc)
                {
                    rows++;
                }
            }
            return rows;
        }

        /// <summary>
        /// One-page TIFF holding the data as received (CCITT Group 3, 1D).
        /// </summary>
        internal static byte[] BuildTiff(byte[] data, int width, int rows, int yres)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            const int entries = 14;
            int ifd = 8;
            int xresAt = ifd + 2 + entries * 12 + 4;
            int yresAt = xresAt + 8;
            int dataAt = yresAt + 8;
            w.Write(new byte[] { 0x49, 0x49, 42, 0 });
            w.Write(ifd);
            w.Write((short)entries);
            TiffEntry(w, 254, 4, 0);              // NewSubfileType
            TiffEntry(w, 256, 4, width);          // ImageWidth
            TiffEntry(w, 257, 4, rows);           // ImageLength
            TiffEntry(w, 258, 3, 1);              // BitsPerSample
            TiffEntry(w, 259, 3, 3);              // Compression: CCITT T.4
            TiffEntry(w, 262, 3, 0);              // Photometric: white is zero
            TiffEntry(w, 266, 3, 1);              // FillOrder: first bit in the high bit
            TiffEntry(w, 273, 4, dataAt);         // StripOffsets
            TiffEntry(w, 277, 3, 1);              // SamplesPerPixel
            TiffEntry(w, 278, 4, rows);           // RowsPerStrip
            TiffEntry(w, 279, 4, data.Length);    // StripByteCounts
            TiffEntry(w, 282, 5, xresAt);         // XResolution
            TiffEntry(w, 283, 5, yresAt);         // YResolution
            TiffEntry(w, 296, 3, 2);              // ResolutionUnit: inch
            w.Write(0);
            w.Write(204); w.Write(1);
            w.Write(yres); w.Write(1);
            w.Write(data);
            w.Flush();
            return ms.ToArray();
        }

        private static void TiffEntry(BinaryWriter w, short tag, short type, int value)
        {
            w.Write(tag);
            w.Write(type);
            w.Write(1);
            if (type == 3)
            {
                w.Write((short)value);
                w.Write((short)0);
            }
            else
            {
                w.Write(value);
            }
        }

        /// <summary>
        /// One-page PDF showing the data as a CCITT image at its size in inches.
        /// </summary>
        internal static byte[] BuildPdf(byte[] data, int width, int rows, int yres)
        {
            double w = width * 72.0 / 204;
            double h = rows * 72.0 / yres;
            string content = string.Format(CultureInfo.InvariantCulture, "q {0:0.##} 0 0 {1:0.##} 0 0 cm /Im0 Do Q", w, h);
            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> put = s => { byte[] b = Encoding.ASCII.GetBytes(s); ms.Write(b, 0, b.Length); };
            put("%PDF-1.4\n");
            offsets.Add(ms.Position);
            put("1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
            offsets.Add(ms.Position);
            put("2 0 obj\n<< /Type /Pages /Kids [3 0 R] /Count 1 >>\nendobj\n");
            offsets.Add(ms.Position);
            put(string.Format(CultureInfo.InvariantCulture, "3 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /XObject << /Im0 4 0 R >> >> /Contents 5 0 R >>\nendobj\n", w, h));
            offsets.Add(ms.Position);
            put(string.Format(CultureInfo.InvariantCulture, "4 0 obj\n<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /BitsPerComponent 1 /ColorSpace /DeviceGray /Filter /CCITTFaxDecode /DecodeParms << /K 0 /Columns {0} /Rows {1} /EndOfLine true >> /Length {2} >>\nstream\n", width, rows, data.Length));
            ms.Write(data, 0, data.Length);
            put("\nendstream\nendobj\n");
            offsets.Add(ms.Position);
            put(string.Format(CultureInfo.InvariantCulture, "5 0 obj\n<< /Length {0} >>\nstream\n{1}\nendstream\nendobj\n", content.Length, content));
            long xref = ms.Position;
            put("xref\n0 6\n0000000000 65535 f \n");
            foreach (long o in offsets)
            {
                put(o.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            }
            put("trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n" + xref.ToString(CultureInfo.InvariantCulture) + "\n%%EOF\n");
            return ms.ToArray();
        }
    }
}
