/*
 * Builds an IEntry from one setting key and value, picking the type by key first and then by the
 * value's shape. The checks run in this order: the scanner key, the mobile-link key, a URL prefix,
 * ".exe" anywhere in the value, and otherwise Unclassified. SeparateValue splits an executable
 * command line into a path and its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualeNia.Model.SettingManagement.Entry;

namespace QualeNia.Model.SettingManagement
{
    public class EntryFactory
    {
        #region Constants
        private const string extExe = ".exe";
        #endregion

        #region Fields
        /// <summary>
        /// The variants that start with a quote also match quoted URLs; the quotes are trimmed
        /// before the entry is built.
        /// </summary>
        private static List<string> httpPrefixList = new List<string>{ "http://", "https://", "\"http://", "\"https://"};

        #endregion

        private struct ExecutionStr
        {
            public string Path { get; set; }
            public string Arguments { get; set; }
        }

        public static IEntry CreateObject(string key, string value)
        {
            if (string.Equals(key, EntryID.SCANNERANDCAMERAS, StringComparison.OrdinalIgnoreCase))
            {
                var res = SeparateValue(value);
                return new ScannerAndCamera(key, res.Path, res.Arguments);
            }
            else if (string.Equals(key, EntryID.OPEN_MOBILE_LINK, StringComparison.OrdinalIgnoreCase))
            {
                return new MobileLink(key, "", value);
            }
            else if (httpPrefixList.Any(e => value.StartsWith(e, StringComparison.OrdinalIgnoreCase)))
            {
                value = value.Trim(new char[] { '"' });
                if (string.Equals(key, EntryID.EWS, StringComparison.OrdinalIgnoreCase))
                {
                    return new Execution(key, value, "");
                }
                else
                {
                    return new WebLink(key, value);
                }
            }
            else if (value.IndexOf(extExe, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var res = SeparateValue(value);
                return new Execution(key, res.Path, res.Arguments);
            }
            else
            {
                return new Unclassified(key, value);
            }
        }
        
        /// <summary>
        /// Quoted example: "\"C:\\a\\b.exe\" /s" finds ".exe\"" at 7, builds path "\"C:\\a\\b.exe",
        /// skips the quote and space to take "/s", and trims the path to C:\a\b.exe. Unquoted
        /// example: "C:\\a\\b.exe /s" skips one space instead. Arguments stay null when nothing
        /// follows the path.
        /// </summary>
        private static ExecutionStr SeparateValue(string value)
        {
            string path = null;
            string arguments = null;

            var start = value.IndexOf(".exe\"", StringComparison.OrdinalIgnoreCase);
            if (start >= 0)
            {
                path = value.Substring(0, start) + extExe;
                if (value.Length > path.Length + 1)
                {
                    arguments = value.Substring(start + extExe.Length + 2);
                }
            }
            else
            {
                start = value.IndexOf(extExe, StringComparison.OrdinalIgnoreCase);
                if (start >= 0)
                {
                    path = value.Substring(0, start) + extExe;
                    if (value.Length > path.Length)
                    {
                        arguments = value.Substring(start + extExe.Length + 1);
                    }
                }
            }

            path = path.Trim(new char[] { '"' });

            return new ExecutionStr(){Path = path, Arguments = arguments};
        }
    }
}
