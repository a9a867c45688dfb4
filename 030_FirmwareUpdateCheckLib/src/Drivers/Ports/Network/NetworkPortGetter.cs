/*
 * Resolves a Standard TCP/IP printer port to a network address from its registry entry. GetPort
 * tries the HostName value through DNS first and falls back to the stored IPAddress value; each
 * lookup turns a missing name, an empty value or any exception into null.
 */
using System.Net;
using System.Net.Sockets;
using FirmwareUpdateCheckLib.Utilities.Registries;

namespace FirmwareUpdateCheckLib.Drivers.Ports.Network
{
    class NetworkPortGetter : IPortGetter
    {
        /// <summary>
        /// Ends with a backslash so the port name can be appended as the subkey.
        /// </summary>
        const string RegistryBaseKey = @"HKEY_LOCAL_MACHINE\System\CurrentControlSet\control\Print\Monitors\Standard TCP/IP Port\Ports\";
        const string RegistryValueNameIPaddress = "IPAddress";
        const string RegistryValueNameHostName = "HostName";

        public IPort GetPort(string portName) {
            IPort port = GetIpaddressFromRegistryHostname(portName);
            if (port == null) {
                port = GetIpaddressFromRegistryIpaddress(portName);
                if (port == null) {
                    port = null;
                }
            }
            return port;
        }

        IPort GetIpaddressFromRegistryIpaddress(string portName)
        {
            try
            {
                var operatingIPaddress = string.Empty;
                if (string.IsNullOrEmpty(portName)) return null;
                operatingIPaddress = RegistryEx.GetValue(RegistryBaseKey + portName, RegistryValueNameIPaddress) as string;
                // The stored value is used as it stands, without checking that it parses as an
                // address.
                return string.IsNullOrEmpty(operatingIPaddress) ? null : new NetworkPort(portName, operatingIPaddress, NetworkPortDestinationType.NodeName);
            }
            catch
            {
                return null;
            }
        }

        NetworkPort GetIpaddressFromRegistryHostname(string portName) {
            try {
                if (string.IsNullOrEmpty(portName)) return null;
                var hostName = RegistryEx.GetValue(RegistryBaseKey + portName, RegistryValueNameHostName) as string;
                if (string.IsNullOrEmpty(hostName)) return null;
                // Only the first IPv4 address is used; a host that resolves solely to IPv6 gives
                // null, so GetPort then tries the IPAddress value.
                foreach (var item in Dns.GetHostAddresses(hostName)) {
                    if (item.AddressFamily == AddressFamily.InterNetwork) {
                        return new NetworkPort(portName, item.ToString(), NetworkPortDestinationType.IPAddress);
                    }
                }
            }
            catch {
                return null;
            }
            return null;
        }

    }
}
