/*
 * Finds a device's IP address from its MAC address. A native network search writes its results to
 * a file in the temp folder, and this code parses that file. EnumrateNetworkDevice passes
 * SearchNetworkPrinter that output path and a config file from the BIN folder beside the assembly.
 * It then reads each comma-separated line into a MAC/IP pair. GetIpAddressFromMacAddress returns
 * the IP of the first pair whose MAC matches regardless of case. Both methods return null rather
 * than an empty result when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Linq;
using System.IO;


namespace DevSerach
{
    public class SearchNetworkDevice
    {

        /// <summary>
        /// Only a return of ERROR_SUCCESS (0) lets EnumrateNetworkDevice read the output file.
        /// </summary>
        [DllImport("BIN\\DevConnectSNMP.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SearchNetworkPrinter(String outputfilepath, String datfilepath);

        public class PairAddress
        {
            public string macAddress;
            public string ipAddress;
        }

        /// <summary>
        /// Column indexes into each comma-separated result line; only IP (1) and MAC (2) are read
        /// here.
        /// </summary>
        static class DevConnectSNMPData
        {
            public const int FORMAT_NUMBER = 0;
            public const int FORMAT_IPADDRESS = 1;
            public const int FORMAT_MACADDRESS = 2;
            public const int FORMAT_NODENAME = 4;
            public const int FORMAT_MODELNAME = 5;
            public const int FORMAT_SERIALNUMBER = 6;
            public const int FORMAT_ISWLAN = 11;
            public const int ERROR_SUCCESS = 0;
            public const string FOLDER_BIN = "BIN";
            public const string DEVCONNECTSNMP_CONFIGFILE = "agentoid.dat";
            public const string SEARCHRESULT_FILE = "searchResultBOCSwitch.dat";
        }

        #region public method

        /// <summary>
        /// Get the IP-Address from the specified MAC-Address.
        /// </summary>
        /// <param name="macAddress"></param>
        /// <returns>IP-Address</returns>
        public static string GetIpAddressFromMacAddress(string macAddress)
        {
            string ip = null;

            List<PairAddress> addrs = EnumrateNetworkDevice();

            // A null list, from a failed search or a file with no usable line, and an empty list
            // both give null.
            if (addrs != null && addrs.Count != 0)
            {
                foreach (var addr in addrs)
                {
                    // Case is ignored, so "aa-bb" matches "AA-BB", but the separators must be the
                    // same.
                    if ( string.Equals(addr.macAddress, macAddress, StringComparison.OrdinalIgnoreCase) )
                    {
                        ip = addr.ipAddress;
                        break;
                    }

                    if (!string.IsNullOrEmpty(ip))
                        break;
                }

            }

            return ip;
        }

        /// <summary>
        /// Enrumerate network device's IP-Address and MAC-Address.
        /// </summary>
        /// <returns>Search result device list.</returns>
        public static List<PairAddress> EnumrateNetworkDevice()
        {
            List<PairAddress> deviceInfo = null;

            string outputfilepath = Path.Combine(Path.GetTempPath(), DevConnectSNMPData.SEARCHRESULT_FILE);
            string datfilepath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                                              DevConnectSNMPData.FOLDER_BIN,
                                              DevConnectSNMPData.DEVCONNECTSNMP_CONFIGFILE);

            // The file is read only when the native call returns 0 and the file exists; otherwise
            // deviceInfo stays null.
            if ((SearchNetworkPrinter(outputfilepath, datfilepath) == DevConnectSNMPData.ERROR_SUCCESS) && File.Exists(outputfilepath))
            {
                using (StreamReader sr = new StreamReader(outputfilepath, Encoding.UTF8))
                {
                    while (sr.Peek() >= 0)
                    {
                        string line = sr.ReadLine();

                        if (string.IsNullOrEmpty(line))
                        {
                            continue;
                        }
                        // Each line is a list of quoted values ending in ';'. For example,
                        // "0","ip","mac"; becomes three fields, and the quotes are removed below.
                        // A comma inside a quoted field would shift the columns.
                        line = line.TrimEnd(';');
                        string[] retStrArray = line.Split(',');

                        try
                        {
                            // The list is created on the first non-empty line, so a file with only
                            // blank lines returns null.
                            if (deviceInfo == null)
                            {
                                deviceInfo = new List<PairAddress>();
                            }

                            deviceInfo.Add(
                                new PairAddress()
                                {
                                    ipAddress = RemoveDoubleQuote(retStrArray[DevConnectSNMPData.FORMAT_IPADDRESS]),
                                    macAddress = RemoveDoubleQuote(retStrArray[DevConnectSNMPData.FORMAT_MACADDRESS])
                                }
                            );
                        }
                        catch (IndexOutOfRangeException)
                        {
                            continue;
                        }
                    }
                }
            }
            return deviceInfo;
        }

#endregion

        #region private method

        /// <summary>
        /// Get the value of removed ["].
        /// </summary>
        /// <param name="target">String containing "</param>
        /// <returns>String removed ".</returns>
        private static string RemoveDoubleQuote(string target)
        {
            // Removes every leading and trailing quote but keeps quotes inside the text.
            target = target.TrimStart('"');
            target = target.TrimEnd('"');

            return target;
        }
       
        #endregion
    }
}
