using System;

namespace Rendatix.IO
{
    /// <summary>
    /// Interface for UDP Socket
    /// </summary>
    public interface IBrUdpSocket : IDisposable
    {
        /// <summary>
        /// Reserves a local host.
        /// </summary>
        /// <param name="localIP"> IP address for the local host.</param>
        void Bind(string localIP);

        /// <summary>
        /// Sends the specified number of bytes of data to a particular remote host.
        /// </summary>
        /// <param name="buffer">An array of bytes to be transmitted</param>
        /// <param name="remoteIP">IP address for the remote host</param>
        /// <param name="remotePort">UDP port for the remote host</param>
        /// <returns>The number of bytes sent</returns>
        int SendTo(byte[] buffer, string remoteIP, int remotePort);

        /// <summary>
        /// Receives a datagram into the specified memory location
        /// </summary>
        /// <param name="buffer">Memory location for received data.</param>
        /// <param name="remoetIP">IP address for the remote host as a result.</param>
        /// <param name="remotePort">UDP port for the remote host as a result.</param>
        /// <returns>The number of bytes received.</returns>
        int ReceiveFrom(byte[] buffer, ref string remoetIP, ref int remotePort);

        /// <summary>
        /// Sets a value for a Socket option
        /// </summary>
        /// <param name="optionLevel">Level of the option to be set</param>
        /// <param name="optionName">Name of the option</param>
        /// <param name="optionValue">Value of the option</param>
        void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, object optionValue);

        /// <summary>
        /// Sets a value for a Socket option
        /// </summary>
        /// <param name="optionLevel">Level of the option to be set</param>
        /// <param name="optionName">Name of the option</param>
        /// <param name="optionValue">Value of the option</param>
        void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, int optionValue);

        /// <summary>
        /// Sets a value for a Socket option
        /// </summary>
        /// <param name="optionLevel">Level of the option to be set</param>
        /// <param name="optionName">Name of the option</param>
        /// <param name="optionValue">Value of the option</param>
        void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, byte[] optionValue);

        /// <summary>
        /// Sets a value for a Socket option
        /// </summary>
        /// <param name="optionLevel">Level of the option to be set</param>
        /// <param name="optionName">Name of the option</param>
        /// <param name="optionValue">Value of the option</param>
        void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, bool optionValue);
    }
}
