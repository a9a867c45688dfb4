/*
 * Wraps IPAddress in an abstract type with parsing, fixed well-known addresses and a scan that
 * derives directed broadcast addresses from the local interfaces. Every static member on
 * BrIPAddress builds BrImplementedIPAddress instances. These compare and hash by the wrapped
 * address, so separate instances for the same address are equal. The broadcast scan reads each
 * qualifying interface's IPv4 unicast addresses and masks, and computes each broadcast address
 * with a bitwise OR against the inverted mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Norvirex.IO
{
    public abstract class BrIPAddress
    {
        public static bool TryParse(string ip, out BrIPAddress address)
        {
            BrIPAddress brAddress = null;
            // Any exception from Parse, including one for a malformed or null string, becomes
            // false; the finally block assigns the out value on both paths, so failure leaves it
            // null.
            try
            {
                brAddress = Parse(ip);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                address = brAddress;
            }
        }
        public static BrIPAddress Parse(string ip)
        {
            return new BrImplementedIPAddress(IPAddress.Parse(ip));
        }

        public static BrIPAddress Any
        {
            get
            {
                // Each access builds a new wrapper; equality with other instances still holds
                // because Equals compares the wrapped addresses.
                return new BrImplementedIPAddress(IPAddress.Any);
            }
        }

        public static BrIPAddress LimitedBroadcast
        {
            get
            {
                return new BrImplementedIPAddress(IPAddress.Broadcast);
            }
        }

        public static BrIPAddress[] BroadcastAddresses
        {
            get
            {
                return BrImplementedIPAddress.GetAllOfBroadcastAddresses();
            }
        }
        public abstract bool IsLoopback
        {
            get;
        }
        public abstract bool IsInternetwork
        {
            get;
        }

    }

    class BrImplementedIPAddress : BrIPAddress
    {
        private IPAddress _sourceAddress;
        
        public BrImplementedIPAddress(IPAddress address)
        {
            // A null address is rejected at once with InvalidProgramException, so the other
            // members can use _sourceAddress without a null check.
            if (address == null)
            {
                throw new System.InvalidProgramException();
            }
            this._sourceAddress = address;
        }

        public override bool IsLoopback
        {
            get
            {
                return IPAddress.IsLoopback(this._sourceAddress);
            }
        }

        public override bool IsInternetwork
        {
            get
            {
                return _sourceAddress.AddressFamily == AddressFamily.InterNetwork;
            }
        }

        public override bool Equals(object obj)
        {
            // The exact-type check means an instance is never equal to an object of another
            // BrIPAddress subclass, even for the same address.
            if (obj == null || GetType() != obj.GetType())
                return false;
            if (obj == this)
                return true;
            BrImplementedIPAddress castObj = obj as BrImplementedIPAddress;
            return this._sourceAddress.Equals(castObj._sourceAddress);
        }

        public override int GetHashCode()
        {
            return this._sourceAddress.GetHashCode();
        }

        public override string ToString()
        {
            return this._sourceAddress.ToString();
        }

        public static BrIPAddress[] GetAllOfBroadcastAddresses()
        {
            var info = new List<BrIPAddress>();
            try
            {
                NetworkInterface[] ifaceArray = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface nic in ifaceArray)
                {
                    var connetionInfo = nic.GetIPProperties();
                    if (connetionInfo == null)
                        continue;
                    var dhcpAddressList = connetionInfo.DhcpServerAddresses;
                    // Only interfaces that report at least one DHCP server are scanned;
                    // operational status is not checked here, unlike the local-address scan in
                    // BrImplementedDns.
                    if (dhcpAddressList == null || dhcpAddressList.Count <= 0)
                        continue;
                    var unicastList = connetionInfo.UnicastAddresses;
                    foreach (UnicastIPAddressInformation uicastInformation in unicastList)
                    {
                        if (uicastInformation.Address.AddressFamily != AddressFamily.InterNetwork || IPAddress.IsLoopback(uicastInformation.Address))
                            continue;

                        var address = GetIPAddressMaskedWithSubnetMask(uicastInformation.Address, uicastInformation.IPv4Mask);
                        info.Add(new BrImplementedIPAddress(address));
                    }
                }
            }
            catch (Exception)
            { }
            // Also reached after an exception ends the scan, returning whatever addresses were
            // collected before it.
            return info.ToArray();
        }

        private static IPAddress GetIPAddressMaskedWithSubnetMask(IPAddress ipAddress, IPAddress subnetMask)
        {
            byte[] ipAddBytes = ipAddress.GetAddressBytes();
            byte[] subBytes = subnetMask.GetAddressBytes();

            if (ipAddBytes.Length != subBytes.Length)
                throw new System.ArgumentException("Length of ip address and subnet mask dont match");

            byte[] broadcastAddress = new byte[ipAddBytes.Length];
            for (int i = 0; i < ipAddBytes.Length; i++)
            {
                broadcastAddress[i] = (byte)(ipAddBytes[i] | (subBytes[i] ^ 255));
            }
            return new IPAddress(broadcastAddress);
        }

    }
}
