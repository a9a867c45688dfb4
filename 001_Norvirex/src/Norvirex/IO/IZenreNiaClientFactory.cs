/*
 * Declares a factory for network endpoints: TCP and UDP clients addressed by host and port, a DNS
 * object, and two kinds of socket. IBrSocket is connection-style, with Connect, buffered Send and
 * Receive, and per-direction shutdown and timeouts. IBrUdpSocket is datagram-style, with Bind,
 * SendTo and ReceiveFrom. Both kinds are IDisposable and set options through the
 * BrSocketOptionLevel and BrSocketOptionName enums.
 */
using System;

namespace Norvirex.IO
{
    public interface IZenreNiaClientFactory
    {
        BrTcpClient CreateTcpClient(String hostName, int port);

        BrUdpClient CreateUdpClient(String hostName, int port);

        BrDns CreateDns();

        /// <summary>
        /// Takes only a protocol, whereas CreateUdpSocket also takes an address family and a socket
        /// type.
        /// </summary>
        IBrSocket CreateSocket(BrProtocolType protocol);

        IBrUdpSocket CreateUdpSocket(BrAddressFamily addressFamily, BrSocketType socketType, BrProtocolType protocolType);
    }

    public interface IBrSocket : IDisposable
    {
        void Connect(String hostName, int port);
        /// <summary>
        /// This overload takes a raw byte-array IP address in place of a host name.
        /// </summary>
        void Connect(byte[] ipAddress, int port);
        int Send(byte[] buffer, int offset, int count);
        int Receive(byte[] buffer, int byteOffset, int byteCount);
        int Receive(byte[] buffer);
        void Close();
        void Shutdown(Norvirex.Common.DeviceControl.BrConnectionDirection connection);
        /// <summary>
        /// The timeout is given in milliseconds and applies to one BrConnectionDirection.
        /// </summary>
        void SetTimeout(int milisec, Norvirex.Common.DeviceControl.BrConnectionDirection connection);
        void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, object optionValue);
        void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, int optionValue);
        void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, byte[] optionValue);
        void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, bool optionValue);
    }

    public interface IBrUdpSocket : IDisposable
    {
        void Bind(String localIP);
        int SendTo(byte[] buffer, String remoteIP, int remotePort);
        /// <summary>
        /// The ref parameters let the implementation pass the sender's address and port back to the
        /// caller.
        /// </summary>
        int ReceiveFrom(byte[] buffer, ref String remoetIP, ref int remotePort);
        void SetSocketOption(
            BrSocketOptionLevel optionLevel,
            BrSocketOptionName optionName,
            object optionValue);
        void SetSocketOption(
            BrSocketOptionLevel optionLevel,
            BrSocketOptionName optionName,
            int optionValue);
        void SetSocketOption(
            BrSocketOptionLevel optionLevel,
            BrSocketOptionName optionName,
            byte[] optionValue);
        void SetSocketOption(
            BrSocketOptionLevel optionLevel,
            BrSocketOptionName optionName,
            bool optionValue);
        void Shutdown(Norvirex.Common.DeviceControl.BrConnectionDirection dir);
    }
}
