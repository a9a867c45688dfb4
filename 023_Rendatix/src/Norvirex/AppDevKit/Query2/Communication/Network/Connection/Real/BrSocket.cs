/*
 * Wraps a UdpClient bound to one remote address and port, sending whole buffers as datagrams and
 * receiving one datagram per call. Connect must run before Send or Receive, since both use the
 * client it creates. The timeout kept in _timeout outlives Close and is applied again on the next
 * Connect.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real
{
    /// <summary>
    /// UDP socket to one device (SNMP).
    /// </summary>
    public class BrSocket : IBrSocket
    {
        private UdpClient _client;
        /// <summary>
        /// Milliseconds used for both the send and the receive timeout. It is 3000 until SetTimeout
        /// changes it, and it is stored even when no client exists yet.
        /// </summary>
        private int _timeout = 3000;

        public void Connect(string hostName, int port)
        {
            Connect(BrIPAddress.Create(hostName), port);
        }

        public void Connect(IBrIPAddress localIP, int port)
        {
            // The address is parsed again from its text so that the UdpClient is created for the
            // matching IPv4 or IPv6 family.
            var address = IPAddress.Parse(localIP.GetIPAddressString());
            _client = new UdpClient(address.AddressFamily);
            _client.Connect(address, port);
            SetTimeout(_timeout);
        }

        public int Send(byte[] buffer)
        {
            return _client.Send(buffer, buffer.Length);
        }

        /// <summary>
        /// One datagram, cut to <paramref name="buffersize"/> bytes. Throws SocketException on timeout.
        /// </summary>
        public byte[] Receive(int buffersize)
        {
            var remote = new IPEndPoint(IPAddress.Any, 0);
            var data = _client.Receive(ref remote);
            if (data.Length > buffersize)
            {
                Array.Resize(ref data, buffersize);
            }
            return data;
        }

        public void Close()
        {
            _client?.Close();
            _client = null;
        }

        public void SetTimeout(int milisec)
        {
            _timeout = milisec;
            if (_client != null)
            {
                _client.Client.ReceiveTimeout = milisec;
                _client.Client.SendTimeout = milisec;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
