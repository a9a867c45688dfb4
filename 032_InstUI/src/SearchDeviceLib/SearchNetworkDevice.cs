using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace SearchDeviceLib
{
    /// <summary>
    /// The network search of the native DevConnectSNMP.dll (SupportModules\DevConnectSNMP), which
    /// writes one line per device found ("n","ip","mac","ipmethod","node","model","serial",...;)
    /// to a result file, and the checks made on the device chosen from it.
    /// </summary>
    public static class SearchNetworkDevice
    {
        [DllImport("SupportModules\\DevConnectSNMP\\DevConnectSNMP.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern int SearchNetworkPrinter(string outputfilepath, string datfilepath);

        private static class DevConnectSNMPData
        {
            public const int FORMAT_IPADDRESS = 1;
            public const int FORMAT_MACADDRESS = 2;
            public const int FORMAT_IPMETHOD = 3;
            public const int FORMAT_NODENAME = 4;
            public const int FORMAT_MODELNAME = 5;
            public const int FORMAT_SERIALNUMBER = 6;
            public const int FORMAT_ISWLAN = 11;
            public const int ERROR_SUCCESS = 0;
            public const string CONFIGFILE = "agentoid.dat";
            public const string SEARCHRESULT_FILE = "searchResultInstUI.dat";
        }

        /// <summary>Every device that answered the search; an empty list when none did or the search failed.</summary>
        public static List<DeviceInfo> EnumrateNetworkDevice()
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();
            string moduleFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportModules", "DevConnectSNMP");
            string outputFile = Path.Combine(Path.GetTempPath(), DevConnectSNMPData.SEARCHRESULT_FILE);
            try
            {
                if (SearchNetworkPrinter(outputFile, Path.Combine(moduleFolder, DevConnectSNMPData.CONFIGFILE)) != DevConnectSNMPData.ERROR_SUCCESS || !File.Exists(outputFile))
                {
                    return devices;
                }
            }
            catch (Exception e)
            {
                InstUI.ExportLog.ExportLogManager.WriteLog("SearchNetworkPrinter --> " + e.ToString());
                return devices;
            }
            foreach (string line in File.ReadAllLines(outputFile, Encoding.UTF8))
            {
                string[] fields = line.TrimEnd(';').Split(',').Select(field => field.Trim().Trim('"')).ToArray();
                if (fields.Length <= DevConnectSNMPData.FORMAT_SERIALNUMBER)
                {
                    continue;
                }
                devices.Add(new DeviceInfo()
                {
                    ipAddress = fields[DevConnectSNMPData.FORMAT_IPADDRESS],
                    macAddress = fields[DevConnectSNMPData.FORMAT_MACADDRESS],
                    ipMethod = fields[DevConnectSNMPData.FORMAT_IPMETHOD],
                    nodeName = fields[DevConnectSNMPData.FORMAT_NODENAME],
                    modelName = fields[DevConnectSNMPData.FORMAT_MODELNAME],
                    serialNumber = fields[DevConnectSNMPData.FORMAT_SERIALNUMBER],
                });
            }
            return devices;
        }

        /// <summary>True when the node name resolves to the device's IP address (or no name is set).</summary>
        public static bool CheckNodeNameResolution(string ipAddress, string nodeName)
        {
            if (string.IsNullOrEmpty(nodeName))
            {
                return true;
            }
            try
            {
                return Dns.GetHostAddresses(nodeName).Any(address => address.ToString() == ipAddress);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The IP address to install with when the node name does not resolve: the address under
        /// which a new search finds the device with this MAC address; null when it is not found.
        /// </summary>
        public static string SetRecommendedIP(string macAddress)
        {
            DeviceInfo device = EnumrateNetworkDevice().FirstOrDefault(d => string.Equals(d.macAddress, macAddress, StringComparison.OrdinalIgnoreCase));
            return device == null ? null : device.ipAddress;
        }
    }
}
