/*
 * Constants that identify this logging library itself, used to fill the common fields of its own
 * error entries.
 */
using System;
using System.Reflection;
using System.Diagnostics;

namespace Lanranix.BfLog.Lib.Net.Constants
{
    internal static class MyInfo
    {
        private static string _ver;

        internal static readonly string AppId = "BfLogLibNet";
        internal static string Version
        {
            get {
                if(string.IsNullOrEmpty(_ver))
                {
                    // Read from this assembly's file version resource and cached once it is
                    // non-empty.
                    _ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
                }
                return _ver;
            }
        }
        internal static readonly string LogVer = "1.0";
        internal static readonly string MenuId = "Logging";
    }
}
