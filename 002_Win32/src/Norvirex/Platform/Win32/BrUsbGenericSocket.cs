/*
 * Holds the WinUsb and file handles of a USB connection and releases them on close, with -1
 * marking a handle that is not open. The constructor sets the WinUsb and control handles to -1,
 * clears the opened flag and starts both timeouts at 100. CloseInternal and SetTimeoutInternal are
 * overrides of BrUsbSocket.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.Platform.Win32
{
    public class BrUsbGenericSocket : BrUsbSocket
    {
        public BrUsbGenericSocket()
        {
            m_winUsbHandle = (IntPtr)(-1);
            m_handleUsbControl = (IntPtr)(-1);
            m_deviceOpened = false;
            m_readTimeout = 100;
            m_writeTimeout = 100;
            m_bulkInPipe = 0xFF;
            m_bulkOutPipe = 0xFF;

        }


        protected override void CloseInternal()
        {
            // The close command is sent through the WinUsb handle while it is still valid, so it
            // must run before WinUsb_Free below.
            if(m_deviceOpened == true)
                SendDeviceCommand(m_winUsbHandle, (int)WinUsb_DeviceCmdCode.Closed);

            if (m_handleRead != (IntPtr)(-1))
            {
                CloseHandle(m_handleRead);
                m_handleRead = (IntPtr)(-1);
            }
            if (m_handleWrite != (IntPtr)(-1))
            {
                CloseHandle(m_handleWrite);
                m_handleWrite = (IntPtr)(-1);
            }

            if (m_handleUsbControl != (IntPtr)(-1))
            {
                CloseHandle(m_handleUsbControl);
                m_handleUsbControl = (IntPtr)(-1);
            }
            // The WinUsb interface handle is released with WinUsb_Free rather than CloseHandle,
            // and each released handle is reset to -1 so later checks skip it.
            if(m_winUsbHandle != (IntPtr)(-1))
            {
                WinUsb_Free(m_winUsbHandle);
                m_winUsbHandle = (IntPtr)(-1);
            }            

        }

        protected override void SetTimeoutInternal(int timeout, Direction dir)
        {
            // A Direction value other than Input or Output leaves both timeouts unchanged.
            if(dir == Direction.Input)
            {
                m_readTimeout = timeout;                
            }
            else if(dir == Direction.Output)
            {
                m_writeTimeout = timeout;
            }
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_Free(IntPtr interfaceHandle);


        private IntPtr m_winUsbHandle;
        private IntPtr m_handleUsbControl;
        bool m_deviceOpened;
        int m_readTimeout;
        int m_writeTimeout;

        private IntPtr m_handleRead;
        private IntPtr m_handleWrite;
        byte m_bulkOutPipe;
        byte m_bulkInPipe;
    }

}
