using System.Linq;
using System.Net;
using System.Net.Sockets;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real
{
    /// <summary>
    /// Device address: an IPv4/IPv6 literal, or a host name resolved once on creation.
    /// </summary>
    public class BrIPAddress : IBrIPAddress
    {
        private readonly IPAddress _address;

        private BrIPAddress(IPAddress address)
        {
            _address = address;
        }

        public static BrIPAddress Create(IPAddress address)
        {
            return new BrIPAddress(address);
        }

        /// <summary>
        /// Parses an IP address or resolves a host name (IPv4 preferred). Throws when neither works.
        /// </summary>
        public static BrIPAddress Create(string destination)
        {
            IPAddress address;
            if (!IPAddress.TryParse(destination, out address))
            {
                var addresses = Dns.GetHostAddresses(destination);
                address = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.First();
            }
            return new BrIPAddress(address);
        }

        public bool IsLoopback()
        {
            return IPAddress.IsLoopback(_address);
        }

        public bool IsInternetwork()
        {
            return _address.AddressFamily == AddressFamily.InterNetwork;
        }

        public string GetIPAddressString()
        {
            return _address.ToString();
        }

        public override string ToString()
        {
            return GetIPAddressString();
        }
    }
}
