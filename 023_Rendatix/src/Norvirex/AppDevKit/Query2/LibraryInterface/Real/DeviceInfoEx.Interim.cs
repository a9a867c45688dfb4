using System;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    /// <summary>
    /// INTERIM, until 002 (Norvirex.Platform.Win32, issue 10) builds with
    /// PrinterDriverPortManager.GetUSBPortName: DeviceInfoEx.cs, which resolves the printer through
    /// it, is left out of the build and this gives its answer for a printer that can't be resolved.
    /// Remove this file and the Compile Remove of DeviceInfoEx.cs then.
    /// </summary>
    internal static class DeviceInfoExInterim
    {
        public static string ResolvePrinterName(this DeviceInfo devInfo)
        {
            throw new NotSupportedException("In current, this request has not been supported.");
        }
    }
}
