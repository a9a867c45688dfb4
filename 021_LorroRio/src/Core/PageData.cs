/*
 * Loads the pages of the TIFF file named by the job's SendFile and hands them to the modem one
 * page at a time. ReadInFaxFile must run first: it walks the TIFF directories, keeps each page's
 * strip bytes and whether its vertical resolution is high, and points the ECM buffer at the first
 * page. Send writes the current page with DLE stuffing through the job's device.
 * IncrementPageCount advances the page index, publishes it as RXFinishPageCount and moves the ECM
 * buffer to the next page. The ECM methods pass block, frame and PPR sequence-map handling through
 * to ECMBuffer.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LorroRio
{
    /// <summary>
    /// The fax to send: the pages of a TIFF file (Class 2 / 2.0 send them as they are, after
    /// DLE stuffing; Class 1 with ECM in blocks of frames, see ECMBuffer).
    /// </summary>
    internal class PageData
    {
        /// <summary>
        /// Set by the ModemClass constructor; every method that reaches the file, the device or the
        /// job info goes through it, so it must be set before use.
        /// </summary>
        public ModemClass parentClass;

        /// <summary>Reverses the bit order of a byte (HDLC sends the low bit first).</summary>
        public static readonly byte[] mFlipTable = BuildFlipTable();

        /// <summary>
        /// Static, so SetImageWidth changes the width for every instance; it is 1728 until set.
        /// </summary>
        private static int imageWidth = 1728;

        /// <summary>
        /// One entry per TIFF page in each list, kept in step by ReadInFaxFile.
        /// </summary>
        private readonly List<byte[]> pages = new List<byte[]>();
        private readonly List<bool> hiRes = new List<bool>();
        private int pageIndex;
        private FileEncodeType fileType = FileEncodeType.BWCcitt1D;
        private readonly ECMBuffer ecm = new ECMBuffer();

        /// <summary>
        /// Builds the 256-entry bit-reversal table: bit b of i becomes bit 7-b, so 0x01 maps to
        /// 0x80 and 0x06 to 0x60.
        /// </summary>
        private static byte[] BuildFlipTable()
        {
            byte[] table = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                int r = 0;
                for (int b = 0; b < 8; b++)
                {
                    if ((i & (1 << b)) != 0)
                    {
                        r |= 0x80 >> b;
                    }
                }
                table[i] = (byte)r;
            }
            return table;
        }

        public static void SetImageWidth(int width)
        {
            imageWidth = width;
        }

        public static int GetImageWidth()
        {
            return imageWidth;
        }

        /// <summary>
        /// Reads the pages of the file to send (one strip of T.4 data per TIFF page).
        /// </summary>
        public void ReadInFaxFile()
        {
            pages.Clear();
            hiRes.Clear();
            pageIndex = 0;
            byte[] file = File.ReadAllBytes(parentClass.TopClass.faxsetting.SendFile);
            int ifd = BitConverter.ToInt32(file, 4);
            while (ifd != 0)
            {
                int count = BitConverter.ToInt16(file, ifd);
                // A page without tag 283 keeps 196 and so counts as high resolution.
                int offset = 0, length = 0, yres = 196;
                for (int i = 0; i < count; i++)
                {
                    int e = ifd + 2 + i * 12;
                    int tag = BitConverter.ToUInt16(file, e);
                    int type = BitConverter.ToUInt16(file, e + 2);
                    // For type 3 (SHORT) the value is the first two bytes of the 4-byte value
                    // field; other types are read as 32 bits.
                    int value = type == 3 ? BitConverter.ToUInt16(file, e + 8) : BitConverter.ToInt32(file, e + 8);
                    if (tag == 273) offset = value;
                    if (tag == 279) length = value;
                    // Tag 283 (YResolution) is a rational, so its field holds an offset, and the
                    // numerator stored there is read.
                    if (tag == 283) yres = BitConverter.ToInt32(file, value);
                }
                byte[] page = new byte[length];
                Array.Copy(file, offset, page, 0, length);
                pages.Add(page);
                // For example, 196 gives true and 98 gives false.
                hiRes.Add(yres > 100);
                // The next directory's offset follows the entries; 0 ends the chain.
                ifd = BitConverter.ToInt32(file, ifd + 2 + count * 12);
            }
            ecm.SetPage(pages.Count > 0 ? pages[0] : new byte[0]);
        }

        /// <summary>
        /// Sends the current page: its data with each DLE doubled, then DLE ETX.
        /// </summary>
        public bool Send()
        {
            List<byte> stuffed = new List<byte>();
            foreach (byte b in pages[pageIndex])
            {
                stuffed.Add(b);
                if (b == 0x10)
                {
                    stuffed.Add(0x10);
                }
            }
            // For example, page bytes 10 41 become 10 10 41 10 03.
            stuffed.Add(0x10);
            stuffed.Add(0x03);
            Systemcommon.SetTXString(stuffed.ToArray());
            return parentClass.sendComand.ProcessWrite(parentClass.status);
        }

        public bool MorePages()
        {
            // With 3 pages, index 1 gives true and index 2 gives false.
            return pageIndex + 1 < pages.Count;
        }

        public void IncrementPageCount()
        {
            pageIndex++;
            // After the first page the count is 1: this is the number of pages done, not the index
            // of the current page.
            parentClass.TopClass.faxJobInfo.RXFinishPageCount = pageIndex;
            if (pageIndex < pages.Count)
            {
                ecm.SetPage(pages[pageIndex]);
            }
        }

        public int GetPageCount()
        {
            return pageIndex;
        }

        public bool IsHiRes()
        {
            return pageIndex < hiRes.Count && hiRes[pageIndex];
        }

        public FileEncodeType GetFileType()
        {
            return fileType;
        }

        public void SetFileType(FileEncodeType type)
        {
            fileType = type;
        }

        public void SetECMFrameSize(int size)
        {
            ecm.FrameSize = size;
        }

        public int GetECMFrameSize()
        {
            return ecm.FrameSize;
        }

        public int GetBlockCount()
        {
            return ecm.Block;
        }

        public int GetFrameCount()
        {
            return ecm.FrameCount();
        }

        public int GetLastFrameCount()
        {
            return ecm.FrameCount();
        }

        /// <summary>True while blocks of the current page remain to be sent.</summary>
        public bool GetPartialPage()
        {
            return ecm.MoreBlocks();
        }

        public void SetSeqMap(byte[] pprFrame)
        {
            ecm.SetSeqMap(pprFrame);
        }

        public byte[] GetSeqMap()
        {
            return ecm.SeqMap;
        }

        public bool IsECMBlockGood(int frameCount)
        {
            // True when frameCount reaches the number of frames in the current ECM block.
            return frameCount >= ecm.FrameCount();
        }

        public void NextECMBlock()
        {
            ecm.Block++;
        }

        public void RedoECMBlock()
        {
            ecm.ClearSeqMap();
        }

        /// <summary>
        /// Sends again the frames of the block that the last PPR marked bad.
        /// </summary>
        public void ReadBadFrames(int speed)
        {
            // Only fills the TX buffer with the bad frames; unlike Send, it writes nothing to the
            // device.
            Systemcommon.SetTXString(ecm.BadFrames());
        }
    }
}
