/*
 * Holds one device's connection details: interface type, location, network addresses, node name,
 * and vendor and product IDs.
 */
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Common
{
    public class DeviceConnectionInfo
    {
        public ConnectionType Interface { get; set; }
        public string Location { get; set; }
        public string IPAddress { get; set; }
        public string NodeName { get; set; }
        public string MACAddress { get; set; }
        public List<string> AllNICMACAddresses { get; set; }
        public int VendorID { get; set; }
        public int ProductID { get; set; }

        /// <summary>
        /// Starts the address list empty rather than null, so callers can add to it straight away.
        /// </summary>
        public DeviceConnectionInfo()
        {
            AllNICMACAddresses = new List<string>();
        }
    }
}
