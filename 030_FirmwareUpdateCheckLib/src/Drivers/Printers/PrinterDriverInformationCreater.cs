/*
 * Builds a printer DriverInformation from two Win32 reads, the printer record and the driver
 * record. The port is resolved from the printer's port name, the provider is taken from the driver
 * record, and the XPS flag is set from the driver DLL's file name.
 */
using FirmwareUpdateCheckLib.Drivers.Ports;
using FirmwareUpdateCheckLib.Drivers.Printers.Win32PrinterInfo;
using System.IO;

namespace FirmwareUpdateCheckLib.Drivers.Printers
{
    internal class PrinterDriverInformationCreater : IPrinterDriverInformationCreater
    {
        /// <summary>
        /// Both dependencies are optional; null falls back to the Win32 getter and to a PortGetter
        /// created with null, so tests can inject substitutes.
        /// </summary>
        public PrinterDriverInformationCreater(IWin32PrinterInfoGetter printerInfoGetter = null, IPortGetter portGetter = null)
        {
            this.PrinterInfoGetter = printerInfoGetter ?? new Win32PrinterInfoGetter();
            this.PortGetter = portGetter ?? new PortGetter(null);
        }

        private IWin32PrinterInfoGetter PrinterInfoGetter { get; }
        private IPortGetter PortGetter { get; }

        public DriverInformation GetDriverInformation(string printerName)
        {
            var printerInfo = this.PrinterInfoGetter.GetPrinterInfo(printerName);
            var driverInfo = this.PrinterInfoGetter.GetDriverInfo(printerName);

            var port = this.PortGetter.GetPort(printerInfo.pPortName);

            return new DriverInformation(
                    printerInfo.pPrinterName,
                    printerInfo.pDriverName,
                    driverInfo.Provider,
                    port,
                    this.IsXpsDriver(driverInfo.DriverPath),
                    DriverInformation.DriverType.Printer);
        }

        private bool IsXpsDriver(string driverPath)
        {
            try
            {
                // Only the file-name part of the driver path is compared with the fixed DLL name;
                // an exception from Path.GetFileName gives false instead of failing the whole
                // lookup.
                return Path.GetFileName(driverPath) == "mxdwdrv.dll";
            }
            catch
            {
                return false;
            }
        }
    }
}
