/*
 * Factory for the network pieces a command needs: sockets, TCP clients, an IBrIPAddress from
 * GetMyBrIPAddress, and a connection timeout.
 */
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using System;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network
{
    public interface IZenreNiaClientFactory
    {
        IBrSocket CreateSocket();

        IBrTcpClient CreateTcpClient();

        IBrIPAddress GetMyBrIPAddress();

        TimeSpan ConnectionTimeout { get; }
    }
}
