using System;
using System.Collections.Generic;
using Norvirex.Common.DeviceControl;

namespace Norvirex.IO
{
    /// <summary>
    /// Generic socket option.
    /// </summary>
    public class BrSocketOption
    {
        /// <summary>
        /// Socket option level mapping dictionary.
        /// </summary>
        protected Dictionary<BrSocketOptionLevel, System.Net.Sockets.SocketOptionLevel> socketOptionLevelDic
                    = new Dictionary<BrSocketOptionLevel, System.Net.Sockets.SocketOptionLevel>
        {
              {BrSocketOptionLevel.IP, System.Net.Sockets.SocketOptionLevel.IP}
            , {BrSocketOptionLevel.IPv6, System.Net.Sockets.SocketOptionLevel.IPv6}
            , {BrSocketOptionLevel.Socket, System.Net.Sockets.SocketOptionLevel.Socket}
            , {BrSocketOptionLevel.Tcp, System.Net.Sockets.SocketOptionLevel.Tcp}
            , {BrSocketOptionLevel.Udp, System.Net.Sockets.SocketOptionLevel.Udp}
        };

        /// <summary>
        /// Socket option name mapping dictionary.
        /// </summary>
        protected Dictionary<BrSocketOptionName, System.Net.Sockets.SocketOptionName> socketOptionNameDic
        = new Dictionary<BrSocketOptionName, System.Net.Sockets.SocketOptionName>
        {
            #region socket option name
              {BrSocketOptionName.AcceptConnection, System.Net.Sockets.SocketOptionName.AcceptConnection}
            , {BrSocketOptionName.AddMembership, System.Net.Sockets.SocketOptionName.AddMembership}
            , {BrSocketOptionName.AddSourceMembership, System.Net.Sockets.SocketOptionName.AddSourceMembership}
            , {BrSocketOptionName.BlockSource, System.Net.Sockets.SocketOptionName.BlockSource}
            , {BrSocketOptionName.Broadcast, System.Net.Sockets.SocketOptionName.Broadcast}
            , {BrSocketOptionName.BsdUrgent, System.Net.Sockets.SocketOptionName.AcceptConnection}
            , {BrSocketOptionName.ChecksumCoverage, System.Net.Sockets.SocketOptionName.ChecksumCoverage}
            , {BrSocketOptionName.Debug, System.Net.Sockets.SocketOptionName.Debug}
            , {BrSocketOptionName.DontFragment, System.Net.Sockets.SocketOptionName.DontFragment}
            , {BrSocketOptionName.DontLinger, System.Net.Sockets.SocketOptionName.DontLinger}
            , {BrSocketOptionName.DontRoute, System.Net.Sockets.SocketOptionName.DontRoute}
            , {BrSocketOptionName.DropMembership, System.Net.Sockets.SocketOptionName.DropMembership}
            , {BrSocketOptionName.DropSourceMembership, System.Net.Sockets.SocketOptionName.DontRoute}
            , {BrSocketOptionName.Error, System.Net.Sockets.SocketOptionName.Error}
            , {BrSocketOptionName.ExclusiveAddressUse, System.Net.Sockets.SocketOptionName.ExclusiveAddressUse}
            , {BrSocketOptionName.Expedited, System.Net.Sockets.SocketOptionName.AcceptConnection}
            , {BrSocketOptionName.HeaderIncluded, System.Net.Sockets.SocketOptionName.AcceptConnection}
            , {BrSocketOptionName.HopLimit, System.Net.Sockets.SocketOptionName.HopLimit}
            , {BrSocketOptionName.IPOptions, System.Net.Sockets.SocketOptionName.Debug}
            , {BrSocketOptionName.IPProtectionLevel, System.Net.Sockets.SocketOptionName.IPProtectionLevel}
            , {BrSocketOptionName.IPv6Only, System.Net.Sockets.SocketOptionName.IPv6Only}
            , {BrSocketOptionName.IpTimeToLive, System.Net.Sockets.SocketOptionName.ReuseAddress}
            , {BrSocketOptionName.KeepAlive, System.Net.Sockets.SocketOptionName.KeepAlive}
            , {BrSocketOptionName.Linger, System.Net.Sockets.SocketOptionName.Linger}
            , {BrSocketOptionName.MaxConnections, System.Net.Sockets.SocketOptionName.MaxConnections}
            , {BrSocketOptionName.MulticastInterface, System.Net.Sockets.SocketOptionName.MulticastInterface}
            , {BrSocketOptionName.MulticastLoopback, System.Net.Sockets.SocketOptionName.MulticastLoopback}
            , {BrSocketOptionName.MulticastTimeToLive, System.Net.Sockets.SocketOptionName.MulticastTimeToLive}
            , {BrSocketOptionName.NoChecksum, System.Net.Sockets.SocketOptionName.Debug}
            , {BrSocketOptionName.NoDelay, System.Net.Sockets.SocketOptionName.Debug}
            , {BrSocketOptionName.OutOfBandInline, System.Net.Sockets.SocketOptionName.OutOfBandInline}
            , {BrSocketOptionName.PacketInformation, System.Net.Sockets.SocketOptionName.PacketInformation}
            , {BrSocketOptionName.ReceiveBuffer, System.Net.Sockets.SocketOptionName.ReceiveBuffer}
            , {BrSocketOptionName.ReceiveLowWater, System.Net.Sockets.SocketOptionName.ReceiveLowWater}
            , {BrSocketOptionName.ReceiveTimeout, System.Net.Sockets.SocketOptionName.ReceiveTimeout}
            , {BrSocketOptionName.ReuseAddress, System.Net.Sockets.SocketOptionName.ReuseAddress}
            , {BrSocketOptionName.SendBuffer, System.Net.Sockets.SocketOptionName.SendBuffer}
            , {BrSocketOptionName.SendLowWater, System.Net.Sockets.SocketOptionName.SendLowWater}
            , {BrSocketOptionName.SendTimeout, System.Net.Sockets.SocketOptionName.SendTimeout}
            , {BrSocketOptionName.Type, System.Net.Sockets.SocketOptionName.Type}
            , {BrSocketOptionName.TypeOfService, System.Net.Sockets.SocketOptionName.TypeOfService}
            , {BrSocketOptionName.UnblockSource, System.Net.Sockets.SocketOptionName.UnblockSource}
            , {BrSocketOptionName.UpdateAcceptContext, System.Net.Sockets.SocketOptionName.UpdateAcceptContext}
            , {BrSocketOptionName.UpdateConnectContext, System.Net.Sockets.SocketOptionName.UpdateConnectContext}
            , {BrSocketOptionName.UseLoopback, System.Net.Sockets.SocketOptionName.UseLoopback}
#endregion
        };
    }
}
