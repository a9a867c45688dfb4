/*
 * Tracks the read, write and control handles of a USB print connection, closing each open one and
 * resetting it to -1, and finds a printer's device interface by vendor ID, product ID and serial.
 * FindUsbPrintnerInterface tries the USBPRINT interface class first and falls back to the
 * IPPUSBPRINT class only when that search finds nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.Platform.Win32
{
    public partial class BrUsbPrintSocket
    {
        private IntPtr m_handleWrite;
        private IntPtr m_handleRead;
        private IntPtr m_handleUsbControl;

        public BrUsbPrintSocket()
        {
            m_handleRead = (IntPtr)(-1);
            m_handleWrite = (IntPtr)(-1);
            m_handleUsbControl = (IntPtr)(-1);
        }

        public void Close()
        {
            if (m_handleWrite != (IntPtr)(-1))
            {
                CloseHandle(m_handleWrite);
                m_handleWrite = (IntPtr)(-1);
            }
            if (m_handleRead != (IntPtr)(-1))
            {
                CloseHandle(m_handleRead);
                m_handleRead = (IntPtr)(-1);
            }
            if (m_handleUsbControl != (IntPtr)(-1))
            {
                CloseHandle(m_handleUsbControl);
                m_handleUsbControl = (IntPtr)(-1);
            }
        }

        /// <summary>
        /// Formats val as lowercase hex without leading zeros, so 255 becomes "ff" and matches any
        /// target containing "ff"; the search is case-sensitive, so "FF" in target would not match,
        /// and target must not be null.
        /// </summary>
        private static bool IsValueContained(string target, int val)
        {
            return target.Contains(val.ToString("X").ToLower());
        }

        /// <summary>
        /// interfaceName is filled in by whichever search succeeds, and bConnected is passed
        /// unchanged to both searches.
        /// </summary>
        public static bool FindUsbPrintnerInterface(int vendorID, int productID, string serial, ref string interfaceName, bool bConnected)
        {
            if (FindUsbPrintnerInterfaceProc(vendorID, productID, serial, ref interfaceName, bConnected, GUID_DEVINTERFACE_INTERNALDEFINITION_USBPRINT)) return true;
            return FindUsbPrintnerInterfaceProc(vendorID, productID, serial, ref interfaceName, bConnected, GUID_DEVINTERFACE_INTERNALDEFINITION_IPPUSBPRINT);
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);
    }
}
