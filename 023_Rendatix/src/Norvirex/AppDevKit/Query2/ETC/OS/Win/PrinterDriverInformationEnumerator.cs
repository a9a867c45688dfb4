using System;
using System.Linq;
using System.Printing;
using Norvirex.AppDevKit.Query2.ETC.OS.Win.Port;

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
        /// INTERIM until 002 builds (issue 10): the USB port of a device is 002's
        /// PrinterDriverPortManager.GetUSBPortName(vid, pid, serial) (as DeviceInfoEx.cs uses it);
        /// without it a USB printer is found only when its queue's port is the only USB port.
        /// </summary>
        public string GetPrinterName(int vendorID, int productID, string serialNumber)
        {
            using (var server = new LocalPrintServer())
            {
                var usbQueues = server.GetPrintQueues().Where(q => ToPort(q.QueuePort.Name) is USBPort).ToList();
                return usbQueues.Count == 1 ? usbQueues[0].FullName : null;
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
