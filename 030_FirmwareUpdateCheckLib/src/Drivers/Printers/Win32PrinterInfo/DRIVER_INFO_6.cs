/*
 * Managed copy of the Win32 DRIVER_INFO_6 structure that GetPrinterDriverW fills at level 6.
 */
using System;
using System.Runtime.InteropServices;
namespace FirmwareUpdateCheckLib.Drivers.Printers.Win32PrinterInfo
{
    /// <summary>
    /// Fields must keep the native order and types; with Unicode sequential layout, each string
    /// field is read from a pointer to a UTF-16 string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DRIVER_INFO_6
    {
        public uint Version;
        public string Name;
        public string Environment;
        public string DriverPath;
        public string DataFile;
        public string ConfigFile;
        public string HelpFile;
        public string DependentFiles;
        public string MonitorName;
        public string DefaultDataType;
        public string szzPreviousNames;
        public FILETIME DriverDate;
        public UInt64 lDriverVersion;
        public string MfgName;
        public string OEMUrl;
        public string HardwareID;
        public string Provider;
    }
}
