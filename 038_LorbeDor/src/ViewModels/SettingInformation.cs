/*
 * Wraps an IP address, an address range or a node name as ISettingInformation, each summarised by
 * its ToString. Extension overloads wrap single values or map whole sequences. UnicastAddressRange
 * keeps its start address no greater than its end and can list every address between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using LorbeDor.Models;

namespace LorbeDor.ViewModels
{
    internal class IPAddressInformation : ISettingInformation
    {
        public IPAddressInformation(IPAddress ipAddress)
        {
            Address = ipAddress;
        }

        public IPAddress Address { get; }

        public override string ToString()
        {
            // Returns null when no address was given.
            return Address?.ToString();
        }
    }

    internal class IPAddressRangeInformation : ISettingInformation
    {
        public IPAddressRangeInformation(UnicastAddressRange unicastAddressRange)
        {
            UnicastAddressRange = unicastAddressRange;
        }

        public UnicastAddressRange UnicastAddressRange { get; }

        public override string ToString()
        {
            return UnicastAddressRange?.ToString();
        }
    }

    internal class NodeNameInformation : ISettingInformation
    {
        public NodeNameInformation(string nodename)
        {
            NodeName = nodename;
        }

        public string NodeName { get; }

        public override string ToString()
        {
            return NodeName;
        }
    }

    internal static class ISettingInformationHelper
    {
        public static ISettingInformation ToISettingInformation(this IPAddress ipAddress)
        {
            return new IPAddressInformation(ipAddress);
        }

        public static ISettingInformation ToISettingInformation(this UnicastAddressRange unicastAddressRange)
        {
            return new IPAddressRangeInformation(unicastAddressRange);
        }

        public static ISettingInformation ToISettingInformation(this string nodename)
        {
            return new NodeNameInformation(nodename);
        }

        /// <summary>
        /// Wraps a single item in a one-element array so it can be passed where a sequence is
        /// expected.
        /// </summary>
        public static IEnumerable<ISettingInformation> ToEnumerable(this ISettingInformation self)
        {
            return new[] { self };
        }

        public static IEnumerable<ISettingInformation> ToISettingInformation(this IEnumerable<IPAddress> addressList)
        {
            // The mapping is lazy, so each wrapper is created only when the sequence is
            // enumerated.
            return addressList.Select(address => ToISettingInformation(address));
        }

        public static IEnumerable<ISettingInformation> ToISettingInformation(this IEnumerable<UnicastAddressRange> addressList)
        {
            return addressList.Select(address => ToISettingInformation(address));
        }

        public static IEnumerable<ISettingInformation> ToISettingInformation(this IEnumerable<string> nodenameList)
        {
            return nodenameList.Select(nodename => ToISettingInformation(nodename));
        }
    }

    /// <summary>
    /// DataContractSerializer assigns StartAddress and EndAddress through their private setters
    /// without calling the constructor, so deserialized values skip the swap below.
    /// </summary>
    [DataContract]
    public class UnicastAddressRange
    {
        public UnicastAddressRange(IPAddress startAddress, IPAddress endAddress)
        {
            if (String.Compare(startAddress.ToStringForComparison(), endAddress.ToStringForComparison(), StringComparison.Ordinal) <= 0)
            {
                this.StartAddress = startAddress;
                this.EndAddress = endAddress;
            }
            else{
                this.StartAddress = endAddress;
                this.EndAddress = startAddress;
            }
        }

        [DataMember]
        public IPAddress StartAddress { get; private set; }

        [DataMember]
        public IPAddress EndAddress { get; private set; }

        public IEnumerable<IPAddress> GetAllIPAddresses()
        {
            var startAddressLong = this.StartAddress.ToLong();
            var endAddressLong = this.EndAddress.ToLong();

            for (var addressLong = startAddressLong; addressLong <= endAddressLong; addressLong++)
            {
                yield return addressLong.ToIPAddress();
            }
        }

        public override string ToString()
        {
            return String.Format("{0}-{1}", StartAddress, EndAddress);
        }
    }
}
