using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics.Contracts;

namespace QualeNia.Model
{
    /// <summary>
    /// Wraps the Win32 private-profile functions for one INI file. Every read uses a fixed buffer
    /// of BufferExpansionSize characters, and a result that fills the buffer is treated as
    /// truncated and discarded.
    /// </summary>
    public class IniFileService
    {
        #region Constants
        private const int initialBufferExpansionSize = 256;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the buffer expansion size (specify a positive value).
        /// </summary>
        public int BufferExpansionSize
        {
            get
            {
                return this.bufferExpansionSize;
            }

            set
            {
                // Zero and negative sizes are rejected, since the buffers below are allocated from
                // this value.
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("Please specify a positive value in the buffer expansion size.");
                }

                this.bufferExpansionSize = value;
            }
        }
        #endregion

        #region Fields
        private string filePath;
        private int bufferExpansionSize;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="IniFileService"/> class.
        /// </summary>
        /// <param name="filePath">The INI file path.</param>
        public IniFileService(string filePath) : this(filePath, initialBufferExpansionSize)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IniFileService"/> class.
        /// </summary>
        /// <param name="filePath">The INI file path.</param>
        /// <param name="bufferExpansionSize">Initial buffer expansion size.</param>
        public IniFileService(string filePath, int bufferExpansionSize)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentException("Argument filePath must not be null or empty.");
            }

            this.filePath = filePath;
            this.BufferExpansionSize = bufferExpansionSize;
        }

        /// <summary>
        /// Gets the section names.
        /// </summary>
        /// <returns>A string array of section names</returns>
        public string[] GetSectionNames()
        {
            IntPtr ptrReturned = IntPtr.Zero;
            try
            {
                // Bytes are characters times two because CharSet.Auto passes UTF-16 on Windows NT;
                // the default 256 characters gives 512 bytes.
                ptrReturned = Marshal.AllocCoTaskMem(this.BufferExpansionSize * 2);   // Allocate buffer.
                var getSize = GetPrivateProfileSectionNames(ptrReturned, this.BufferExpansionSize, this.filePath);
                // The API returns size minus 2 when the buffer is too small, and that case yields
                // an empty array. Names are NUL-separated and end in a double NUL; reading getSize
                // - 1 characters drops the last separator. Example: "A\0B\0\0" returns 4, reads
                // "A\0B" and splits to {"A", "B"}.
                if (getSize > 0 && getSize != this.BufferExpansionSize - 2)
                {
                    var sectionNames = Marshal.PtrToStringAuto(ptrReturned, (int)getSize - 1);
                    return sectionNames.Split(new char[] { '\0' });
                }
            }
            finally
            {
                // Runs even if the call throws; freeing a zero pointer does nothing.
                Marshal.FreeCoTaskMem(ptrReturned);     // Release buffer.
            }

            return new string[0];
        }

        /// <summary>
        /// Reads a <see cref="string"/> value associated with the specified key in a particular section from the INI file.
        /// </summary>
        /// <param name="sectionName">The section name in the INI file.</param>
        /// <param name="keyName">The key name whose value is to be read.</param>
        /// <param name="defaultValue">The default value to use when the specified key is not found in the specified section.</param>
        /// <returns>A <see cref="string"/> value associated with the specified key in the specified section.</returns>
        public string ReadStringValue(string sectionName, string keyName, string defaultValue = null)
        {
            if (string.IsNullOrEmpty(sectionName))
            {
                throw new ArgumentException("Argument sectionName must not be null or empty.");
            }

            if (string.IsNullOrEmpty(keyName))
            {
                throw new ArgumentException("Argument keyName must not be null or empty.");
            }

            var returnValue = new StringBuilder(this.BufferExpansionSize);
            var getSize = GetPrivateProfileString(sectionName, keyName, defaultValue, returnValue,
                                                  this.BufferExpansionSize, this.filePath);
            // A count of size minus 1 means the value was cut off, so the default is returned
            // instead of a partial string.
            if (getSize == this.BufferExpansionSize - 1)
            {
                return defaultValue;
            }
            else
            {
                return returnValue.ToString();
            }
        }

        /// <summary>
        /// Writes a <see cref="string"/> value associated with the specified key in a particular section to the INI file.
        /// </summary>
        /// <param name="sectionName">The section name in the INI file.</param>
        /// <param name="keyName">The key name whose value is to be written.</param>
        /// <param name="value">The <see cref="string"/> value to write.</param>
        public void WriteStringValue(string sectionName, string keyName, string value)
        {
            WritePrivateProfileString(sectionName, keyName, value, this.filePath);
        }

        /// <summary>
        /// Reads all key-value pairs or lines in a section.
        /// </summary>
        /// <param name="sectionName">The section name in the INI file.</param>
        /// <returns>
        /// A string array of key-value pairs or lines associated with the specified section.
        /// </returns>
        public string[] ReadSection(string sectionName)
        {
            IntPtr ptrReturned = IntPtr.Zero;
            try
            {
                ptrReturned = Marshal.AllocCoTaskMem(this.BufferExpansionSize * 2);   // Allocate buffer.
                // The result has the same double-NUL layout as section names, one "key=value" line
                // per entry.
                uint getSize = GetPrivateProfileSection(sectionName, ptrReturned, this.BufferExpansionSize, this.filePath);

                if (getSize > 0 && getSize != this.BufferExpansionSize - 2)
                {
                    var sectionValues = Marshal.PtrToStringAuto(ptrReturned, (int)getSize - 1);
                    if (!string.IsNullOrEmpty(sectionValues))
                    {
                        return sectionValues.Split(new char[] { '\0' });
                    }
                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(ptrReturned);     // Release buffer.
            }

            return new string[0];
        }

        /// <summary>
        /// Keys are case-insensitive. Each line must contain "=", or Substring throws, and a
        /// repeated key in any case makes Add throw.
        /// </summary>
        public Dictionary<string, string> ReadSectionAsDictionary(string sectionName)
        {
            var section = this.ReadSection(sectionName);
            var dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var lineStr in section)
            {
                var keyStr = lineStr.Substring(0, lineStr.IndexOf("="));
                var valueStr = lineStr.Substring(lineStr.IndexOf("=") + 1);
                dic.Add(keyStr, valueStr);
            }
            return dic;
        }

        #region P/Invoke
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName,
            string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName,
            int nDefault, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetPrivateProfileSection(string lpAppName, IntPtr lpReturnedString,
                                                            int nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetPrivateProfileSectionNames(IntPtr lpszReturnBuffer, int nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName,
                                                             string lpString, string lpFileName);
        #endregion
    }
}
