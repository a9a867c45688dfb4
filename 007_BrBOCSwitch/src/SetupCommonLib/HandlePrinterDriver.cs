using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace SetupCommonLib
{
    /// <summary>
    /// Finds the printer queue that a driver install created, from the spooler's printer list
    /// (HKLM SYSTEM\CurrentControlSet\Control\Print\Printers), and makes a queue the default.
    /// </summary>
    public static class HandlePrinterDriver
    {
        private const string PRINTERS_KEY = @"SYSTEM\CurrentControlSet\Control\Print\Printers";

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetDefaultPrinter(string name);

        /// <summary>
        /// The name of the queue that uses driverName on the device's port: the node name, the IP
        /// address or the USB port, the first one given. Null when there is none.
        /// </summary>
        public static string GetPrinterFriendlyName(string driverName, string nodeName, string ipAddress, string usbPort)
        {
            string port = !string.IsNullOrEmpty(nodeName) ? nodeName : (!string.IsNullOrEmpty(ipAddress) ? ipAddress : usbPort);
            if (string.IsNullOrEmpty(driverName))
            {
                return null;
            }
            using (RegistryKey printers = Registry.LocalMachine.OpenSubKey(PRINTERS_KEY))
            {
                if (printers == null)
                {
                    return null;
                }
                foreach (string name in printers.GetSubKeyNames())
                {
                    using (RegistryKey printer = printers.OpenSubKey(name))
                    {
                        string driver = printer.GetValue("Printer Driver") as string;
                        string printerPort = printer.GetValue("Port") as string ?? string.Empty;
                        if (string.Equals(driver, driverName, StringComparison.OrdinalIgnoreCase)
                            && (string.IsNullOrEmpty(port) || printerPort.IndexOf(port, StringComparison.OrdinalIgnoreCase) >= 0))
                        {
                            return (printer.GetValue("Name") as string) ?? name;
                        }
                    }
                }
            }
            return null;
        }

        public static bool DefaultPrinterSetting(string printerName)
        {
            try
            {
                return SetDefaultPrinter(printerName);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
