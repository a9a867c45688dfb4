/*
 * Reads a printer's PRINTER_INFO_2 and DRIVER_INFO_6 through the spooler API. Each method opens
 * the printer by name, asks for the required buffer size with a call that passes no buffer, fills
 * an unmanaged buffer of that size and copies it into a managed struct. The printer is closed and
 * the buffer freed in finally, and failures surface as Win32Exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace FirmwareUpdateCheckLib.Drivers.Printers.Win32PrinterInfo
{
    internal class Win32PrinterInfoGetter : IWin32PrinterInfoGetter
    {
        public PRINTER_INFO_2 GetPrinterInfo(string printerName)
        {
            if (NativeMethods.OpenPrinterW(printerName, out var hPrinter, IntPtr.Zero) == false)
            {
                // 印刷ジョブか操作のプリンターのアクセス許可がない場合に発生する可能性がある
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            }

            IntPtr buf = IntPtr.Zero;
            try
            {
                // This size probe passes no buffer, so its return value is not checked; only the
                // reported size is used.
                NativeMethods.GetPrinterW(hPrinter, 2, IntPtr.Zero, 0, out var size);
                if (size <= 0)
                {
                    throw new System.ComponentModel.Win32Exception("GetPrinterWに失敗");
                }

                // The buffer belongs to this method and is freed in finally; if an earlier throw
                // leaves buf as IntPtr.Zero, FreeHGlobal does nothing.
                buf = Marshal.AllocHGlobal(size);
                if (NativeMethods.GetPrinterW(hPrinter, 2, buf, size, out var needSize) == false)
                {
                    // サイズ不足とかで発生する可能性がある
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                }

                // The struct is copied out while buf is still allocated, because the finally block
                // frees it right after.
                var result = Marshal.PtrToStructure(buf, typeof(PRINTER_INFO_2));
                return (PRINTER_INFO_2)result;
            }
            finally
            {
                // Runs after a successful open on every path, including the throws above.
                NativeMethods.ClosePrinter(hPrinter);
                Marshal.FreeHGlobal(buf);
            }
        }

        public DRIVER_INFO_6 GetDriverInfo(string printerName)
        {
            if (NativeMethods.OpenPrinterW(printerName, out var hPrinter, IntPtr.Zero) == false)
            {
                // 印刷ジョブか操作のプリンターのアクセス許可がない場合に発生する可能性がある
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            }

            IntPtr buf = IntPtr.Zero;
            try
            {
                // Level 6 selects DRIVER_INFO_6; the size is probed the same way as in
                // GetPrinterInfo.
                NativeMethods.GetPrinterDriverW(hPrinter, "", 6, IntPtr.Zero, 0, out var size);
                if (size <= 0)
                {
                    throw new System.ComponentModel.Win32Exception("GetPrinterWに失敗");
                }

                buf = Marshal.AllocHGlobal(size);
                // This call's result is compared with 0, so any non-zero value counts as success.
                if (NativeMethods.GetPrinterDriverW(hPrinter, "", 6, buf, size, out var needSize) == 0)
                {
                    // サイズ不足とかで発生する可能性がある
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                }

                var result = Marshal.PtrToStructure(buf, typeof(DRIVER_INFO_6));
                return (DRIVER_INFO_6)result;
            }
            finally
            {
                NativeMethods.ClosePrinter(hPrinter);
                Marshal.FreeHGlobal(buf);
            }
        }
    }
}
