/*
 * Finds the Windows print queue that serves a discovered USB device. It derives a port name from
 * the device's vendor ID, product ID and serial number, then matches that name against the ports
 * of the local print server's queues. Interfaces other than USB end in a NotSupportedException.
 */
using System;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.USB;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.Real;
using Norvirex.AppDevKit.Query2.Device;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using System.Printing;
using Norvirex.Platform.Win32;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    internal static class DeviceInfoEx
    {
        /// <summary>
        /// Extension method on DeviceInfo that returns the full queue name, which can include a
        /// server prefix, rather than a port or device name.
        /// </summary>
        public static string ResolvePrinterName(this DeviceInfo devInfo)
        {
            try
            {

                if (devInfo.ConnectionInfo.Interface == ConnectionType.USB)
                {
                    // The port name is the only link between the USB device and a print queue, so
                    // the loop below depends on it being computed first.
                    string usbPortName = (new PrinterDriverPortManager()).GetUSBPortName(devInfo.ConnectionInfo.VendorID, devInfo.ConnectionInfo.ProductID, devInfo.SerialNumber);

                    LocalPrintServer localPrintServer = new LocalPrintServer();
                    foreach (PrintQueue printerQueue in localPrintServer.GetPrintQueues())
                    {
                        // string.Equals(string) compares ordinally and case-sensitively, so the
                        // derived port name must match the queue's port name exactly.
                        if (printerQueue.QueuePort.Name.Equals(usbPortName))
                            return printerQueue.FullName;
                    }

                    throw new InvalidOperationException("Associated Printer has not been found.");
                }
            }
            catch (Exception)
            {
            }

            // Devices whose interface is not USB skip the lookup and reach this line.
            throw new NotSupportedException("In current, this request has not been supported.");
        }
    }
}
