using System.IO;
using System.Net.Sockets;

#pragma warning disable 1591

namespace Norvirex.IO
{
    /// <summary>
    /// Tcp client class.
    /// </summary>
    public abstract class BrTcpClient
    {
        /// <summary>
        /// Both properties are fixed at construction; subclasses get them only through this base
        /// constructor.
        /// </summary>
        public string HostName { get; private set; }
        public int Port { get; private set; }

        public BrTcpClient(string hostName, int port)
        {
            HostName = hostName;
            Port = port;
        }
        /// <summary>
        /// Get stream.
        /// </summary>
        public abstract Stream GetStream();
        /// <summary>
        /// Close.
        /// </summary>
        public abstract void Close();
    }

    /// <summary>
    /// The Tcp client class which implementes <see cref="Norvirex.IO.BrTcpClient"/>.
    /// </summary>
    class BrImplementedTcpClient : BrTcpClient
    {
        TcpClient _client;
        internal BrImplementedTcpClient(string hostName, int port) : base(hostName, port)
        {
            // This TcpClient constructor resolves the host and connects synchronously, so
            // construction throws SocketException when the device cannot be reached.
            _client = new TcpClient(hostName, port);
        }
        /// <summary>
        /// GetStream.
        /// </summary>
        public override Stream GetStream()
        {
            // The stream belongs to the client, so Close also ends the stream.
            return _client.GetStream();
        }
        /// <summary>
        /// Close.
        /// </summary>
        public override void Close()
        {
            _client.Close();
        }
    }
    /// <summary>
    /// Udp client class.
    /// </summary>
    public abstract class BrUdpClient
    {
        public string HostName { get; private set; }
        public int Port { get; private set; }

        public BrUdpClient(string hostName, int port)
        {
            HostName = hostName;
            Port = port;
        }
        /// <summary>
        /// Send.
        /// </summary>
        /// <param name="dgram">byte[]</param>
        /// <param name="bytes">byte size</param>
        internal abstract int Send(byte[] dgram, int bytes);
    }
    /// <summary>
    /// The Udp client class which implementes <see cref="Norvirex.IO.BrUdpClient"/>.
    /// </summary>
    class BrImplementedUdpClient : BrUdpClient
    {
        UdpClient _client;
        internal BrImplementedUdpClient(string hostName, int port) : base(hostName, port)
        {
            // This constructor only sets the default remote host, so nothing goes on the wire
            // until Send is called.
            _client = new UdpClient(hostName, port);
        }
        /// <summary>
        /// Send.
        /// </summary>
        internal override int Send(byte[] dgram, int bytes)
        {
            // dgram must hold at least bytes bytes. The return value is the number of bytes
            // actually sent.
            return _client.Send(dgram, bytes);
        }
    }
}
