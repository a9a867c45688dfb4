/*
 * Immutable description of one printer or scanner driver. Each value is fixed by the constructor
 * and read through get-only properties, and serial-number data is kept elsewhere.
 */
using System;

namespace FirmwareUpdateCheckLib.Drivers
{
    /// <summary>
    /// シリアル番号の有無はDriverInformationが持たず、FirmBaseInformation側で持つ
    /// </summary>
    public class DriverInformation
    {
        /// <summary>
        /// Arguments are stored exactly as passed, with no null checks, and printerName becomes
        /// FriendlyName.
        /// </summary>
        public DriverInformation(string printerName, string driverName, string company, Ports.IPort port, bool isXpsDriver, DriverType type)
        {
            this.FriendlyName = printerName;
            this.DriverName = driverName;
            this.Company = company;
            this.Port = port;
            this.IsXpsPrinterDriver = isXpsDriver;
            this.Type = type;
        }

        public string FriendlyName { get; }
        public string DriverName { get; }
        public string Company { get; }
        public Ports.IPort Port { get; }
        public bool IsXpsPrinterDriver { get; }

        /// <summary>
        /// Tells printer records apart from scanner records, since both share this class.
        /// </summary>
        public DriverType Type { get; }

        public enum DriverType
        {
            Printer,
            Scanner
        }
    }
}
