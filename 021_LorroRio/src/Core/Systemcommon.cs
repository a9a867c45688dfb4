using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace LorroRio
{
    /// <summary>
    /// Buffers between the state machines and the device: the command to send (TX), the reply
    /// lines received (RX), the page data received after CONNECT, and the poll timing.
    /// </summary>
    internal static class Systemcommon
    {
        public const int LOCALE_IDEFAULTANSICODEPAGE = 0x00001004;

        [DllImport("kernel32.dll")]
        public static extern int GetSystemDefaultLCID();

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int GetLocaleInfo(int Locale, int LCType, [Out] StringBuilder lpLCData, int cchData);

        private static readonly object sync = new object();

        /// <summary>
        /// Command bytes to send; TXBufPtr of them are valid.
        /// </summary>
        public static byte[] SndBuff = new byte[8200];
        public static int TXBufPtr;

        public static SleepTimeSpan SleepTime = SleepTimeSpan.Common;
        public static TimeoutSpan TimeoutCount = TimeoutSpan.NoResponse;

        /// <summary>
        /// Vertical resolution of the page being received or sent (first DCS field, as ASCII).
        /// </summary>
        public static byte VRBuff = 48;

        /// <summary>
        /// True from CONNECT of a page until its end: received bytes are page data, not reply lines.
        /// </summary>
        public static bool wImageRX;

        private static readonly Queue<byte[]> rxLines = new Queue<byte[]>();
        private static readonly List<byte> rxPartial = new List<byte>();
        private static readonly List<byte> imageBuff = new List<byte>();

        public static void SetTXString(string text)
        {
            SetTXString(Encoding.ASCII.GetBytes(text));
        }

        public static void SetTXString(byte[] data)
        {
            lock (sync)
            {
                if (data.Length > SndBuff.Length)
                {
                    SndBuff = new byte[data.Length];
                }
                Array.Copy(data, SndBuff, data.Length);
                TXBufPtr = data.Length;
            }
        }

        /// <summary>
        /// Command carrying a PC name, sent in UTF-8, with the name's byte count as one byte after
        /// the network marker "1" that precedes the name.
        /// </summary>
        public static void SetTXStringUTF8(string text, int byteCount)
        {
            SetTXString(InsertCount(Encoding.UTF8.GetBytes(text), byteCount));
        }

        /// <summary>
        /// As SetTXStringUTF8, in the code page given.
        /// </summary>
        public static void SetTxCodeString(string text, int codePage, int byteCount)
        {
            SetTXString(InsertCount(Encoding.GetEncoding(codePage).GetBytes(text), byteCount));
        }

        private static byte[] InsertCount(byte[] command, int byteCount)
        {
            int marker = Array.IndexOf(command, (byte)'1', 5);
            List<byte> bytes = new List<byte>(command);
            bytes.Insert(marker + 1, (byte)byteCount);
            return bytes.ToArray();
        }

        /// <summary>
        /// Takes bytes received from the device: page data while wImageRX, else reply lines.
        /// </summary>
        public static void AddReceiveData(byte[] data, int count)
        {
            lock (sync)
            {
                for (int i = 0; i < count; i++)
                {
                    if (wImageRX)
                    {
                        imageBuff.Add(data[i]);
                        continue;
                    }
                    byte b = data[i];
                    if (b == 0x0D || b == 0x0A)
                    {
                        if (rxPartial.Count > 0)
                        {
                            rxLines.Enqueue(rxPartial.ToArray());
                            rxPartial.Clear();
                        }
                    }
                    else
                    {
                        rxPartial.Add(b);
                    }
                }
            }
        }

        /// <summary>
        /// Oldest reply line not yet read, or "" when there is none.
        /// </summary>
        public static string GetOldestString()
        {
            lock (sync)
            {
                if (rxLines.Count == 0)
                {
                    return string.Empty;
                }
                string line = TextEncoding().GetString(rxLines.Dequeue());
                EvvaVel.Log.Write("RecvAT\t" + line);
                return line;
            }
        }

        /// <summary>
        /// Encoding of the texts the device sends, as its last character code reply said.
        /// </summary>
        private static Encoding TextEncoding()
        {
            switch (SystemState.charrecode)
            {
                case ZenreNia.CharRecode.Shitfjis:
                    return Encoding.GetEncoding(932);
                case ZenreNia.CharRecode.Latin1:
                    return Encoding.GetEncoding(28591);
                case ZenreNia.CharRecode.Mbs:
                    return Encoding.Default;
                default:
                    return Encoding.UTF8;
            }
        }

        /// <summary>
        /// True while reply lines are waiting.
        /// </summary>
        public static bool CheckStringBuff()
        {
            lock (sync)
            {
                return rxLines.Count > 0;
            }
        }

        /// <summary>
        /// Takes all page data received so far.
        /// </summary>
        public static byte[] TakeImageData()
        {
            lock (sync)
            {
                byte[] data = imageBuff.ToArray();
                imageBuff.Clear();
                return data;
            }
        }

        /// <summary>
        /// Ends page data: the bytes after the page end are reply lines again.
        /// </summary>
        public static void EndImageData(byte[] rest, int offset)
        {
            lock (sync)
            {
                wImageRX = false;
                byte[] tail = new byte[rest.Length - offset];
                Array.Copy(rest, offset, tail, 0, tail.Length);
                AddReceiveData(tail, tail.Length);
            }
        }

        public static void ClearReceive()
        {
            lock (sync)
            {
                rxLines.Clear();
                rxPartial.Clear();
                imageBuff.Clear();
                wImageRX = false;
            }
        }
    }
}
