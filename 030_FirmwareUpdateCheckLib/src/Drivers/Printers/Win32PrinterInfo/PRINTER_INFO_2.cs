/*
 * Managed copy of the Win32 PRINTER_INFO_2 structure returned by GetPrinterW at level 2.
 */
using System;
using System.Runtime.InteropServices;

namespace FirmwareUpdateCheckLib.Drivers.Printers.Win32PrinterInfo
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PRINTER_INFO_2
    {
        public string pServerName;
        public string pPrinterName;
        public string pShareName;
        public string pPortName;
        public string pDriverName;
        public string pComment;
        public string pLocation;
        /// <summary>
        /// Kept as private IntPtr fields to hold their slots in the layout; dropping them would
        /// shift every later field.
        /// </summary>
        readonly IntPtr pDevMode;
        public string pSepFile;
        public string pPrintProcessor;
        public string pDatatype;
        public string pParameters;
        readonly IntPtr pSecurityDescriptor;
        public uint Attributes;
        public uint Priority;
        public uint DefaultPriority;
        public uint StartTime;
        public uint UntilTime;
        /// <summary>
        /// Holds the status bits that PrinterInfoStatus names.
        /// </summary>
        public uint Status;
        public uint cJobs;
        public uint AveragePPM;
    }
}
