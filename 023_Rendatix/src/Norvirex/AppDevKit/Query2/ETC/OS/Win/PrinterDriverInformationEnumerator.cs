using System;
using System.Linq;
using System.Printing;
using Norvirex.AppDevKit.Query2.ETC.OS.Win.Port;
using Norvirex.Platform.Win32;

namespace Norvirex.AppDevKit.Query2.ETC.OS.Win
{
    /// <summary>
    /// An installed Windows printer and its port.
    /// </summary>
    public class PrinterDriverInformation
    {
        public PrinterDriverInformation(string name, PrinterPort port)
        {
            Name = name;
            Port = port;
        }

        public string Name { get; }

        public PrinterPort Port { get; }
    }

    /// <summary>
    /// Looks installed printers up in the local print server (Windows only; System.Printing).
    /// </summary>
    public class PrinterDriverInformationEnumerator
    {
        /// <summary>
        /// The printer named <paramref name="printerName"/>, or null when none is installed.
        /// </summary>
        public PrinterDriverInformation GetWindowsPrinterInformation(string printerName)
        {
            using (var server = new LocalPrintServer())
            {
                var queue = server.GetPrintQueues().FirstOrDefault(q => string.Equals(q.FullName, printerName, StringComparison.OrdinalIgnoreCase));
                return queue == null ? null : new PrinterDriverInformation(queue.FullName, ToPort(queue.QueuePort.Name));
            }
        }

        /// <summary>
        /// The printer on the USB port of the device (vendor ID, product ID, serial number), or null.
        /// The port is 002's PrinterDriverPortManager.GetUSBPortName, as DeviceInfoEx.ResolvePrinterName finds it.
        /// </summary>
        public string GetPrinterName(int vendorID, int productID, string serialNumber)
        {
            string usbPortName = new PrinterDriverPortManager().GetUSBPortName(vendorID, productID, serialNumber);
            if (usbPortName == null)
            {
                return null;
            }
            using (var server = new LocalPrintServer())
            {
                return server.GetPrintQueues().FirstOrDefault(q => q.QueuePort.Name.Equals(usbPortName))?.FullName;
            }
        }

        private static PrinterPort ToPort(string portName)
        {
            if (portName.StartsWith("USB", StringComparison.OrdinalIgnoreCase))
            {
                return new USBPort(portName);
            }
            if (portName.StartsWith("IP_", StringComparison.OrdinalIgnoreCase))
            {
                return new NetworkPort(portName, portName.Substring(3));
            }
            System.Net.IPAddress address;
            if (System.Net.IPAddress.TryParse(portName, out address))
            {
                return new NetworkPort(portName, portName);
            }
            return new ETCPort(portName);
        }
    }
}
