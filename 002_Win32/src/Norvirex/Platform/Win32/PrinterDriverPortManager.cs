namespace Norvirex.Platform.Win32
{
    public class PrinterDriverPortManager
    {
        public PrinterDriverPortManager()
        {
        }

        /// <summary>
        /// The USB port (e.g. USB001) of the unit's USB printing interface, or null when the unit has
        /// none connected.
        /// </summary>
        public string GetUSBPortName(int vendorID, int productID, string serial)
        {
            string interfaceName = null;
            if (!BrUsbPrintSocket.FindUsbPrintnerInterface(vendorID, productID, serial, ref interfaceName, true))
            {
                return null;
            }
            return SetupApi.GetPortName(BrUsbPrintSocket.GUID_DEVINTERFACE_INTERNALDEFINITION_USBPRINT, interfaceName);
        }

        public class PortInfo
        {
            public string HostName;
            public string IPAddress;

            /// <summary>
            /// Both fields start empty rather than null.
            /// </summary>
            public PortInfo() { IPAddress = HostName = ""; }
        }
    }
}
