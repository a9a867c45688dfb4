/*
 * Wraps the framework's DNS lookup and network-interface queries behind an abstract type, so
 * callers work with BrIPAddress values rather than IPAddress. The host name is passed straight
 * through. Name or literal resolution swallows failures. The local-address scan walks the
 * machine's interfaces itself and keeps only active IPv4 unicast addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Norvirex.IO
{
    public abstract class BrDns
    {
        public abstract string GetHostName();
        public abstract BrIPAddress[] GetHostAddresses(string HostNameOrAddress);
        public abstract IList<BrIPAddress> GetLocalHostAddresses();
    }

    internal class BrImplementedDns : BrDns
    {

        public override string GetHostName()
        {
            return Dns.GetHostName();
        }

        public override BrIPAddress[] GetHostAddresses(string HostNameOrAddress)
        {
            var info = new List<BrIPAddress>();
            // Any failure of the lookup, such as an unknown name, is swallowed, so the caller gets
            // an empty array instead of an exception.
            try
            {
                var addresses = Dns.GetHostAddresses(HostNameOrAddress);
                foreach (IPAddress ip in addresses)
                {
                    info.Add(new BrImplementedIPAddress(ip));
                }
            }
            catch (Exception)
            { }
            return info.ToArray();
        }

        public override IList<BrIPAddress> GetLocalHostAddresses()
        {
            var info = new List<BrIPAddress>();
            NetworkInterface[] ifaceArray = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface nic in ifaceArray)
            {
                // Interfaces in any other status, such as Down, contribute nothing to the result.
                if (nic.OperationalStatus == OperationalStatus.Up)
                {
                    var connetionInfo = nic.GetIPProperties();
                    if (connetionInfo == null)
                        continue;
                    var unicastList = connetionInfo.UnicastAddresses;
                    if (unicastList == null)
                        continue;
                    foreach (UnicastIPAddressInformation uicastInformation in unicastList)
                    {
                        if (uicastInformation.Address.AddressFamily == AddressFamily.InterNetwork &&
                            !IPAddress.IsLoopback(uicastInformation.Address))
                        {
                            info.Add(new BrImplementedIPAddress(uicastInformation.Address));
                        }
                    }
                }
            }

            return info;
        }
    }
}
