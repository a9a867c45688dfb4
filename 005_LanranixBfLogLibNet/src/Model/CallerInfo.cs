/*
 * Describes the process that loaded the library: its name, its id, version details of its main
 * module and a CRC-32 checksum of that module's file. Each property reads its value on first use
 * and caches it in a static field; a value that comes back null or empty is read again on every
 * later access. The checksum reads the executable in 1 KB chunks and feeds each chunk to
 * updateCRC, which continues from the previous result.
 */
using System.IO;
using System.Diagnostics;

namespace Lanranix.BfLog.Lib.Net.Model
{
    internal static class CallerInfo
    {
        private static string _processName;
        private static string _fileVersion;
        private static string _productVersion;
        private static string _crc;
        private static string _productName;
        private static string _pid;

        internal static string ProcessName
        {
            get {
                if(string.IsNullOrEmpty(_processName))
                {
                    _processName = Process.GetCurrentProcess().ProcessName;
                }
                return _processName;
            }
        }

        internal static string FileVersion
        {
            get {
                if(string.IsNullOrEmpty(_fileVersion))
                {
                    _fileVersion = Process.GetCurrentProcess().MainModule.FileVersionInfo.FileVersion;
                }
                return _fileVersion;
            }
        }

        internal static string ProductVersion
        {
            get {
                if(string.IsNullOrEmpty(_productVersion))
                {
                    _productVersion = Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductVersion;
                }
                return _productVersion;
            }
        }

        internal static string CRC
        {
            get {
                if(string.IsNullOrEmpty(_crc))
                {
                    _crc = createCrc32(Process.GetCurrentProcess().MainModule.FileName);
                }
                return _crc;
            }
        }

        internal static string ProductName
        {
            get {
                if(string.IsNullOrEmpty(_productName))
                {
                    _productName = Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductName;
                }
                return _productName;
            }
        }

        internal static string ProcessID
        {
            get {
                if(string.IsNullOrEmpty(_pid))
                {
                    _pid = Process.GetCurrentProcess().Id.ToString();
                }
                return _pid;
            }
        }

        private static string createCrc32(string filePath)
        {
            uint crc = 0;

            using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] buffer = new byte[1024];
                // Loops until the position reaches the length; the last chunk may be shorter than
                // the buffer, so only readLength bytes are hashed.
                while(stream.Length != stream.Position)
                {
                    int readLength = stream.Read(buffer, 0, buffer.Length);
                    crc = updateCRC(crc, buffer, readLength);
                }
            }

            // Eight lowercase hex digits with zero padding, so 0x0000abcd becomes 0000abcd.
            return crc.ToString("x8");
        }

        /// <summary>
        /// Builds the standard CRC-32 lookup table for the reflected polynomial 0xedb88320: each
        /// entry is its byte value shifted right eight times, with the polynomial XORed in whenever
        /// the low bit was set.
        /// </summary>
        private static uint[] getCRC32Table()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++ ) {
                uint c = n;
                for (int k =0; k < 0x8; k++) {
                    c = ( (c & 1) == 1 ) ? 0xedb88320 ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }

        public static uint updateCRC(uint currentVal, byte[] buf, int length) {
            uint[] CRCTable  = getCRC32Table();
            // Undoes the final inversion of the previous result, so calling this per chunk with
            // the last return value gives the same checksum as one pass over all the bytes;
            // starting from 0 begins a fresh checksum. For the ASCII bytes 123456789 the result is
            // 0xcbf43926.
            uint c = currentVal ^ 0xffffffff;
            for(int n = 0; n < length; n++) {
                c = CRCTable[ (c ^ buf[n]) & 0xff] ^ (c >> 8);
            }
            return c ^ 0xffffffff;
        }
    }
}
