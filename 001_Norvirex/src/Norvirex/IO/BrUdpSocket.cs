/*
 * Wraps a .NET Socket for UDP datagram traffic behind IBrUdpSocket, translating the library's own
 * option, level and shutdown enums into System.Net.Sockets values. The translation uses the
 * dictionaries inherited from BrSocketOption. A caller binds to a local address, then exchanges
 * datagrams with SendTo and ReceiveFrom, using string addresses that are parsed on each call.
 * Every operation checks the wrapped socket first and throws ArgumentNullException if it is
 * missing. Dispose releases the socket once, while the finalizer path only marks the object
 * disposed.
 */
using System;
using System.Linq;
using Norvirex.Common.DeviceControl;
using System.Net;
using System.Net.Sockets;
namespace Norvirex.IO
{
    /// <summary>
    /// Class to implement default udp socket communication. (Socket Class)
    /// </summary>
    class BrUdpSocket : BrSocketOption
       ,IBrUdpSocket, IDisposable
    {
        /// <summary>
        /// The single underlying datagram socket, owned by this object and released by Dispose().
        /// </summary>
        Socket _socket;


        public BrUdpSocket(System.Net.Sockets.AddressFamily addressFamily, System.Net.Sockets.SocketType socketType, System.Net.Sockets.ProtocolType protocolType)
        {
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        }

        public void Bind(string localIP)
        {
            if (_socket != null)
            {
                // Port 0 asks the operating system to pick a free local port; IPAddress.Parse
                // throws FormatException for a malformed localIP.
                IPEndPoint address = new IPEndPoint(IPAddress.Parse(localIP), 0);
                _socket.Bind(address);
            }
            else
                throw new ArgumentNullException("socket can not be null");
        }
        #region send / receive
        public int SendTo(byte[] buffer, string remoteIP, int remotePort)
        {
            if (_socket != null)
            {
                // The destination endpoint is rebuilt from the strings on every call, and the
                // result is the byte count that Socket.SendTo reports.
                IPEndPoint remote = new IPEndPoint(IPAddress.Parse(remoteIP), remotePort);
                return _socket.SendTo(buffer, remote);
            }
            else
                throw new ArgumentNullException("socket can not be null");
        }

        public int ReceiveFrom(byte[] buffer, ref string remoetIP, ref int remotePort)
        {
            if (_socket != null)
            {

                // ReceiveFrom overwrites this placeholder endpoint with the sender's address,
                // which is then copied out through the ref parameters.
                EndPoint recvEP = new IPEndPoint(IPAddress.Any, 0);
                // Blocks until a datagram arrives, unless a receive timeout has been set as a
                // socket option.
                int bytesRecv = _socket.ReceiveFrom(buffer, ref recvEP);
                remoetIP = (recvEP as IPEndPoint).Address.ToString();
                remotePort = (recvEP as IPEndPoint).Port;
                return bytesRecv;
            }
            else
                throw new ArgumentNullException("socket can not be null");
        }
        #endregion
        #region socket option
        /// <summary>
        /// Set the specified socket option.
        /// </summary>
        /// <param name="optionLevel"><see cref="System.Net.Sockets.SocketOptionLevel"/></param>
        /// <param name="optionName"><see cref="System.Net.Sockets.SocketOptionName"/></param>
        /// <param name="optionValue">any</param>
        /// <exception cref="System.ArgumentNullException">thrown if socket is null</exception>
        public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, Object optionValue)
        {
            // An optionLevel or optionName missing from the mapping dictionaries raises
            // KeyNotFoundException before the socket is touched.
            if (_socket != null)
                _socket.SetSocketOption(socketOptionLevelDic[optionLevel], socketOptionNameDic[optionName], optionValue);
            else
                throw new ArgumentNullException("socket can not be null");
        }
        /// <summary>
        /// Set the specified socket option.
        /// </summary>
        /// <param name="optionLevel"><see cref="System.Net.Sockets.SocketOptionLevel"/></param>
        /// <param name="optionName"><see cref="System.Net.Sockets.SocketOptionName"/></param>
        /// <param name="optionValue">int</param>
        /// <exception cref="System.ArgumentNullException">thrown if socket is null</exception>
        public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, int optionValue)
        {
            // The overloads differ only in the value type handed to Socket.SetSocketOption, which
            // decides how the value is passed to the operating system.
            if (_socket != null)
                _socket.SetSocketOption(socketOptionLevelDic[optionLevel], socketOptionNameDic[optionName], optionValue);
            else
                throw new ArgumentNullException("socket can not be null");
        }
        /// <summary>
        /// Set the specified socket option.
        /// </summary>
        /// <param name="optionLevel"><see cref="System.Net.Sockets.SocketOptionLevel"/></param>
        /// <param name="optionName"><see cref="System.Net.Sockets.SocketOptionName"/></param>
        /// <param name="optionValue">any</param>
        /// <exception cref="System.ArgumentNullException">thrown if socket is null</exception>
        public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, Byte[] optionValue)
        {
            if (_socket != null)
                _socket.SetSocketOption(socketOptionLevelDic[optionLevel], socketOptionNameDic[optionName], optionValue);
            else
                throw new ArgumentNullException("socket can not be null");
        }
        /// <summary>
        /// Set the specified socket option.
        /// </summary>
        /// <param name="optionLevel"><see cref="System.Net.Sockets.SocketOptionLevel"/></param>
        /// <param name="optionName"><see cref="System.Net.Sockets.SocketOptionName"/></param>
        /// <param name="optionValue">bool</param>
        /// <exception cref="System.ArgumentNullException">thrown if socket is null</exception>
        public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, bool optionValue)
        {
            if (_socket != null)
                _socket.SetSocketOption(socketOptionLevelDic[optionLevel], socketOptionNameDic[optionName], optionValue);
            else
                throw new ArgumentNullException("socket can not be null");
        }
        #endregion
        #region shutdown
        public void Shutdown(BrConnectionDirection dir)
        {
            if (_socket != null)
            {
                // Directions other than the three handled cases fall through without shutting
                // anything down.
                switch (dir)
                {
                    case BrConnectionDirection.Both:
                        _socket.Shutdown(SocketShutdown.Both);
                        break;
                    case BrConnectionDirection.Input:
                        _socket.Shutdown(SocketShutdown.Receive);
                        break;
                    case BrConnectionDirection.Output:
                        _socket.Shutdown(SocketShutdown.Send);
                        break;
                }
            }
            else
                throw new ArgumentNullException("socket can not be null");
        }
        #endregion
        #region Dispose pattern

        private bool mDisposed = false;

        /// <summary>
        /// Runs only if Dispose() was never called. It passes false so the socket, a managed object
        /// that may already have been finalized, is left alone.
        /// </summary>
        ~BrUdpSocket()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);

            // Dispose has already released the socket, so the finalizer does not need to run.
            GC.SuppressFinalize(this);
        }

        private void Dispose(Boolean isDisposing)
        {
            // mDisposed turns repeated Dispose calls into no-ops.
            if (!mDisposed)
            {
                if (isDisposing)
                {
                    if (_socket != null)
                        _socket.Dispose();
                }
                mDisposed = true;
            }
        }
        #endregion
    }
}
