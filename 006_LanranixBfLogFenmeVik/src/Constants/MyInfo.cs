/*
 * Holds fixed identity values stamped onto the logger's own records. The product version is read
 * from the running assembly's file version information on first use and cached after that.
 */
using System;
using System.Reflection;
using System.Diagnostics;

namespace Lanranix.BfLog.FenmeVik.Constants
{
    static class MyInfo
    {
        static string _ver = null;
        static internal string Version
        {
            get
            {
                if (string.IsNullOrEmpty(_ver)) _ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
                return _ver;
            }
        }
        internal static readonly string AppId = "BfLogProducer";
        internal static readonly string MenuId = "Logging";
    }
}
