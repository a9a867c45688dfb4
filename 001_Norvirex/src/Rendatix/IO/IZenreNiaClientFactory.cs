using System;

namespace Rendatix.IO
{
    /// <summary>
    /// Interface to provide a class implementing Rendatix.IO.BrTcpClient.
    /// </summary>
    public interface IZenreNiaClientFactory
    {
        /// <summary>
        /// Create an instance implementing Rendatix.IO.BrTcpClient.
        /// </summary>
        /// <param name="hostName">Destination host.</param>
        /// <param name="port">Destination port.</param>
        /// <returns>An instance implementing Rendatix.IO.BrTcpClient.</returns>
        BrTcpClient CreateTcpClient(string hostName, int port);

        /// <summary>
        /// Create an instance implementing Rendatix.IO.BrUdpClient.
        /// </summary>
        /// <param name="hostName">Destination host.</param>
        /// <param name="port">Destination port.</param>
        /// <returns>An instance implementing Rendatix.IO.BrUdpClient.</returns>
        BrUdpClient CreateUdpClient(string hostName, int port);

        /// <summary>
        /// Create an instance implementing Rendatix.IO.BrDns.
        /// </summary>
        /// <returns>An instance implementing Rendatix.IO.BrDns.</returns>
        BrDns CreateDns();

        /// <summary>
        /// Creates an instance implementing Rendatix.IO.IBrSocket
        /// </summary>
        /// <param name="protocol">Contains values that specify the protocols implemented this object.</param>
        /// <returns>An instance for Rendatix.IO.IBrSocket.</returns>
        IBrSocket CreateSocket(BrProtocolType protocol);

        /// <summary>
        /// Creates an instance implementing Rendatix.IO.IBrUdpSocket
        /// </summary>
        /// <param name="addressFamily">Host port for the client or server running the OS.</param>
        /// <param name="socketType">Type of connection between socket.</param>
        /// <param name="protocolType">Specifies the type of communication scheme used by the socket to communicate.</param>
        /// <returns>UDP socket instance.</returns>
        IBrUdpSocket CreateUdpSocket(BrAddressFamily addressFamily, BrSocketType socketType, BrProtocolType protocolType);
    }
}
