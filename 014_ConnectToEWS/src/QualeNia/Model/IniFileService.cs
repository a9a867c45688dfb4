/*
 * Reads and writes an INI-style file through the Win32 private-profile functions, keeping only the
 * file path and a buffer length in characters. Each read allocates a buffer of BufferExpansionSize
 * characters. A result that fills that buffer is treated as truncated, and the method returns the
 * default value or an empty array instead of partial data. ReadSectionAsDictionary builds on
 * ReadSection to turn key=value lines into a case-insensitive map.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;

namespace QualeNia.Model
{
    public class IniFileService
    {
        #region Constants

        const int initialBufferExpansionSize = 256;

        #endregion


        #region Fields

        string filePath;
        int bufferExpansionSize;

        #endregion


        #region Native Methods

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint GetPrivateProfileSection(string lpAppName, IntPtr lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint GetPrivateProfileSectionNames(IntPtr lpszReturnBuffer, int nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        #endregion


        #region Properties

        /// <summary>
        /// Length in characters of every read buffer. Zero or negative values throw, and the
        /// constructor assigns through this setter, so the rule holds from construction on.
        /// </summary>
        public int BufferExpansionSize
        {
            get { return bufferExpansionSize; }
            set
            {
                if (value <= 0)
                    throw new ArgumentOutOfRangeException("Please specify a positive value in the buffer expansion size.");

                bufferExpansionSize = value;
            }
        }

        #endregion


        #region Constructor

        public IniFileService(string filePath) : this(filePath, initialBufferExpansionSize) { }

        public IniFileService(string filePath, int bufferExpansionSize)
        {
            if (string.IsNullOrEmpty(filePath))
                throw new ArgumentException("Argument filePath must not be null or empty.");

            this.filePath = filePath;
            this.BufferExpansionSize = bufferExpansionSize;
        }

        #endregion


        #region Methods

        public string[] GetSectionNames() 
        {
            IntPtr p = IntPtr.Zero;
            try
            {
                // The byte count is twice the length because the functions are bound with
                // CharSet.Auto and write two-byte characters on Unicode Windows, while nSize below
                // counts characters.
                p = Marshal.AllocCoTaskMem(this.BufferExpansionSize * 2);

                uint nSize = GetPrivateProfileSectionNames(p, this.BufferExpansionSize, this.filePath);
                // The function returns the buffer size minus two when the names do not fit, so
                // that case yields an empty array. For a buffer holding "a\0b\0\0" it returns 4;
                // taking 3 characters drops the last terminator, and Split gives "a" and "b".
                if (nSize > 0 && nSize != this.BufferExpansionSize - 2)
                {
                    var value = Marshal.PtrToStringAuto(p, (int)nSize - 1);
                    return value.Split('\0');
                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(p);
            }

            return new string[] { };
        }

        public string ReadStringValue(string sectionName, string keyName, string defaultValue = null)
        {
            if (string.IsNullOrEmpty(sectionName))
                throw new ArgumentException("Argument sectionName must not be null or empty.");
            if (string.IsNullOrEmpty(keyName))
                throw new ArgumentException("Argument keyName must not be null or empty.");

            var value = new StringBuilder(this.BufferExpansionSize);
            var nSize = GetPrivateProfileString(sectionName, keyName, defaultValue, value, this.BufferExpansionSize, this.filePath);
            // A value that fills the buffer makes the function return the buffer size minus one,
            // so a truncated value is replaced by defaultValue. A missing key already yields
            // defaultValue, or an empty string when defaultValue is null.
            if (nSize == this.BufferExpansionSize - 1)
                return defaultValue;

            return value.ToString();
        }

        public void WriteStringValue(string sectionName, string keyName, string value)
        {
            // Under WritePrivateProfileString's contract, a null value deletes the key and a null
            // keyName deletes the whole section.
            WritePrivateProfileString(sectionName, keyName, value, this.filePath);
        }

        public string[] ReadSection(string sectionName)
        {
            IntPtr p = IntPtr.Zero;
            try
            {
                p = Marshal.AllocCoTaskMem(this.BufferExpansionSize * 2);

                // Entries come back as key=value strings separated by null characters. The same
                // size-minus-two overflow rule as in GetSectionNames applies.
                var nSize = GetPrivateProfileSection(sectionName, p, this.BufferExpansionSize, this.filePath);
                if (nSize > 0 && nSize != this.BufferExpansionSize - 2)
                {
                    var value = Marshal.PtrToStringAuto(p, (int)nSize - 1);
                    if (!string.IsNullOrEmpty(value))
                        return value.Split('\0');
                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(p);
            }

            return new string[] { };
        }

        public Dictionary<string, string> ReadSectionAsDictionary(string sectionName)
        {
            string[] lines = this.ReadSection(sectionName);
            var dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in lines)
            {
                // Splits at the first '=', so "Title=A=B" gives key "Title" and value "A=B". Every
                // line must contain '='. Keys that differ only in case collide, and Add throws on
                // such a duplicate.
                string key = line.Substring(0, line.IndexOf("="));
                string value = line.Substring(line.IndexOf("=") + 1);
                dict.Add(key, value);
            }
            return dict;
        }

        #endregion
    }
}
