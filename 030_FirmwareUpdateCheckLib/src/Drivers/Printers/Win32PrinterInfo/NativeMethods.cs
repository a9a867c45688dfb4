using System;
using System.Runtime.InteropServices;

namespace FirmwareUpdateCheckLib.Drivers.Printers.Win32PrinterInfo
{
    /// <summary>
    /// winspool entry points used to read printer and driver data.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Retrieves printer initialization information for a specific printer
        /// </summary>
        /// <param name="hPrinter">The handle to the printer</param>
        /// <param name="dwLevel">
        /// The version of the printer information structure. This parameter can be 1, 2, 3, 4, 5, 6, 7, or 8
        /// </param>
        /// <param name="pPrinter">Receives printer initialization information</param>
        /// <param name="cbBuf">Size of the buffer in bytes</param>
        /// <param name="pcbNeeded">
        /// Receives the number of bytes of the printer initialization information
        /// copied to the buffer if it is sufficiently large or required number of bytes if not
        /// </param>
        /// <returns>If the function succeeds, the return value is nonzero. </returns>
        [DllImport("winspool.drv", EntryPoint = "GetPrinterW", SetLastError = true)]
        public static extern bool GetPrinterW(IntPtr hPrinter, int dwLevel, IntPtr pPrinter, int cbBuf, out int pcbNeeded);

        /// <summary>
        /// Opens a printer and retrieves a handle you can use in subsequent calls to Win32 API printing functions
        /// </summary>
        /// <param name="pPrinterName">
        /// Pointer to a null-terminated string that specifies the name of the printer or print server whose handle is being requested
        /// </param>
        /// <param name="hPrinter">Pointer to an HANDLE value that receives the printer or print server handle</param>
        /// <param name="pDefault">Currently, this parameter must be NULL</param>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool OpenPrinterW([MarshalAs(UnmanagedType.LPWStr)] string pPrinterName, out IntPtr hPrinter, IntPtr pDefault);

        /// <summary>
        /// Closes a handle to printer or print server, or handle allocated through the AddPrinterConnection function.
        /// </summary>
        /// <param name="hPrinter">The printer handle to be closed</param>
        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// Returns printer driver and configuration information.
        /// </summary>
        /// <param name="hPrinter">Printer handle</param>
        /// <param name="pEnvironment">String that specifies the processor architecture for the driver</param>
        /// <param name="dwLevel">
        /// The version of the printer driver initialization information structure. 
        /// This parameter can be 1, 2, 3, 4, 5, 6, or 8.
        /// The Unicode structures are DRIVER_INFO_1W, DRIVER_INFO_2W, DRIVER_INFO_3W, DRIVER_INFO_4W, DRIVER_INFO_5W, DRIVER_INFO_6W, and DRIVER_INFO_8W.
        /// </param>
        /// <param name="pPrinter">Address of a buffer that receives the information about the printer driver</param>
        /// <param name="cbBuf">Size of the buffer at pPrinterDriver, in bytes</param>
        /// <param name="pcbNeeded">Variable that receives the number of bytes copied (if the function succeeds) or required (if ERROR_INSUFFICIENT_BUFFER is returned) for the buffer.</param>
        /// <returns>If the function succeeds, the return value is nonzero.</returns>
        [DllImport("winspool.drv", EntryPoint = "GetPrinterDriverW", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern int GetPrinterDriverW(IntPtr hPrinter, 
            [MarshalAs(UnmanagedType.LPWStr)] string pEnvironment, 
            int dwLevel, IntPtr pPrinter, int cbBuf, out int pcbNeeded);
    }

}
