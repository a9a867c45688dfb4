/*
 * Reads and writes a Windows ini file through the kernel32 private-profile functions. The only
 * state kept is the file path, so every call goes to the file. The two-key indexer reads or writes
 * a single entry. EnumKeyValues and EnumSections copy a section's entries, or the section names,
 * into an unmanaged buffer and split it on null characters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SetupCommonLib
{
    // Class used to reference ini-file.
    public class IniFile
    {
        private static class InConstants
        {
            public const int MAX_PATH = 256;
            /// <summary>
            /// Buffer size in characters; a longer value, section or name list is cut off by the
            /// API.
            /// </summary>
            public const int MAX_SIZE = 8192;
        }

        private string FFilePath;

        #region  -------- Api Import ---------

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetPrivateProfileString(
            string lpApplicationName,
            string lpKeyName, 
            string lpDefault,
            StringBuilder lpReturnedstring, 
            int nSize, 
            string lpFileName);

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int WritePrivateProfileString(
            string lpApplicationName, 
            string lpKeyName, 
            string lpstring,
            string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern uint GetPrivateProfileSection (
            string lpAppName,
            IntPtr lpReturnedString, 
            int nSize, 
            string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern uint GetPrivateProfileSectionNames (
            IntPtr lpszReturnBuffer, 
            int nSize,
            string lpFileName);

        #endregion

        #region -------- Constructor  --------

        // Default contructor.
        public IniFile(string filePath)
        {
            this.FFilePath = filePath;
        }

        #endregion

        #region -------- Properties ---------

        public string this[string section, string key]
        {
            get
            {
                // A missing entry returns the empty default, so a missing entry and an empty one
                // look the same to callers.
                StringBuilder mkBuf = new StringBuilder(InConstants.MAX_SIZE);
                GetPrivateProfileString(section, key, string.Empty, mkBuf, mkBuf.Capacity, this.FFilePath);
                return mkBuf.ToString();
            }

            set
            {
                // Writes straight to the file; the API's return value is ignored.
                WritePrivateProfileString(section, key, value, this.FFilePath);
            }
        }

        #endregion

        #region ----------- Methods -----------

        public Dictionary<string, string> EnumKeyValues(string section)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();

            // The size argument counts characters, so the buffer is twice MAX_SIZE bytes to hold
            // two-byte characters under CharSet.Auto.
            IntPtr data_ptr = Marshal.AllocCoTaskMem(InConstants.MAX_SIZE * 2);
            uint length = GetPrivateProfileSection(section, data_ptr, InConstants.MAX_SIZE, FFilePath);

            if (length != 0)
            {
                // Entries are null-separated. length - 1 drops the last entry's terminator so
                // Split leaves no empty tail: for "a=1\0b=2\0", length 8 gives "a=1\0b=2".
                string vs = Marshal.PtrToStringAuto(data_ptr, (int)length - 1);
                foreach (string s in vs.Split('\0'))
                {
                    // Splits at the first '=', so "k=a=b" gives key "k" and value "a=b"; a
                    // repeated key makes Dictionary.Add throw.
                    string key = s.Substring(0, s.IndexOf("="));
                    string val = s.Substring(s.IndexOf("=") + 1);
                    values.Add(key, val);
                }
            }
            // Freed after parsing, once PtrToStringAuto has copied the text into a managed string.
            Marshal.FreeCoTaskMem(data_ptr);
            return values;
        }

        public List<string> EnumSections()
        {
            List<string> sections = new List<string>();

            IntPtr data_ptr = Marshal.AllocCoTaskMem(InConstants.MAX_SIZE * 2);
            uint length = GetPrivateProfileSectionNames(data_ptr, InConstants.MAX_SIZE, FFilePath);

            if (length != 0)
            {
                // Section names use the same null-separated layout and the same length - 1 trim as
                // EnumKeyValues.
                string section = Marshal.PtrToStringAuto(data_ptr, (int)length - 1);
                sections.AddRange(section.Split('\0'));
            }

            Marshal.FreeCoTaskMem(data_ptr);
            return sections;
        }

        #endregion

    }
}
