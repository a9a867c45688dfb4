/*
 * Creates the socket, client and DNS objects the library uses, and wraps a raw Socket for blocking
 * use. The factory translates the library's own address-family, socket-type and protocol enums
 * into System.Net.Sockets values through lookup tables before constructing sockets. BrSocket holds
 * one Socket and turns the event-based SendAsync into a blocking Send, using a ManualResetEvent
 * that it shares with Dispose. It maps receive timeouts to a zero return. Options and timeouts are
 * forwarded to the underlying socket after translation through the inherited option tables.
 */
using Norvirex.Common.DeviceControl;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Net.NetworkInformation;
using System;

namespace Norvirex.IO
{
    class ZenreNiaClientFactory : IZenreNiaClientFactory
    {
        public BrTcpClient CreateTcpClient(string hostName, int port)
        {
            return new BrImplementedTcpClient(hostName, port);
        }

        public BrUdpClient CreateUdpClient(string hostName, int port)
        {
            return new BrImplementedUdpClient(hostName, port);
        }

        public IBrSocket CreateSocket(BrProtocolType protocol)
        {
            ProtocolType prot;
            SocketType type = SocketType.Stream;
            // An unmapped value throws KeyNotFoundException from the lookup. The socket is always
            // IPv4, and only Udp switches the type to Dgram: Tcp gives Stream/Tcp, Udp gives
            // Dgram/Udp, and any other protocol is paired with Stream.
            prot = ProtocolTypeDic[protocol];
            if (prot == ProtocolType.Udp)
                type = SocketType.Dgram;
            return new BrSocket(new Socket(System.Net.Sockets.AddressFamily.InterNetwork, type, prot));
        }

        public IBrUdpSocket CreateUdpSocket(BrAddressFamily addressFamily, BrSocketType socketType, BrProtocolType protocolType)
        {
            // Unlike CreateSocket, the caller picks family, type and protocol independently, and
            // each value must have an entry in its table or the lookup throws
            // KeyNotFoundException.
            ProtocolType prot = ProtocolTypeDic[protocolType];
            SocketType type = SocketTypeDic[socketType];
            return new BrUdpSocket(AddressFamilyDic[addressFamily], type, prot);
        }

        #region Dic
        /// <summary>
        /// Ipx and Osi map to NS and Iso, which share those values in the framework's AddressFamily
        /// enum, so the pairs are equivalent; all three tables are instance fields built anew for
        /// each factory.
        /// </summary>
        private Dictionary<BrAddressFamily, AddressFamily> AddressFamilyDic = new Dictionary<BrAddressFamily, AddressFamily>()
        {
            {BrAddressFamily.Unknown, AddressFamily.Unknown},
            {BrAddressFamily.Unspecified, AddressFamily.Unspecified},
            {BrAddressFamily.Unix, AddressFamily.Unix},
            {BrAddressFamily.InterNetwork, AddressFamily.InterNetwork},
            {BrAddressFamily.ImpLink, AddressFamily.ImpLink},
            {BrAddressFamily.Pup, AddressFamily.Pup},
            {BrAddressFamily.Chaos, AddressFamily.Chaos},
            {BrAddressFamily.Ipx, AddressFamily.NS},
            {BrAddressFamily.NS, AddressFamily.NS},
            {BrAddressFamily.Osi, AddressFamily.Iso},
            {BrAddressFamily.Iso, AddressFamily.Iso},
            {BrAddressFamily.Ecma, AddressFamily.Ecma},
            {BrAddressFamily.DataKit, AddressFamily.DataKit},
            {BrAddressFamily.Ccitt, AddressFamily.Ccitt},
            {BrAddressFamily.Sna, AddressFamily.Sna},
            {BrAddressFamily.DecNet, AddressFamily.DecNet},
            {BrAddressFamily.DataLink, AddressFamily.DataLink},
            {BrAddressFamily.Lat, AddressFamily.Lat},
            {BrAddressFamily.HyperChannel, AddressFamily.HyperChannel},
            {BrAddressFamily.AppleTalk, AddressFamily.AppleTalk},
            {BrAddressFamily.NetBios, AddressFamily.NetBios},
            {BrAddressFamily.VoiceView, AddressFamily.VoiceView},
            {BrAddressFamily.FireFox, AddressFamily.FireFox},
            {BrAddressFamily.Banyan, AddressFamily.Banyan},
            {BrAddressFamily.Atm, AddressFamily.Atm},
            {BrAddressFamily.InterNetworkV6, AddressFamily.InterNetworkV6},
            {BrAddressFamily.Cluster, AddressFamily.Cluster},
            {BrAddressFamily.Ieee12844, AddressFamily.Ieee12844},
            {BrAddressFamily.Irda, AddressFamily.Irda},
            {BrAddressFamily.NetworkDesigners, AddressFamily.NetworkDesigners},
            {BrAddressFamily.Max, AddressFamily.Max}
        };
        private Dictionary<BrProtocolType, ProtocolType> ProtocolTypeDic = new Dictionary<BrProtocolType, ProtocolType>()
        {
            {BrProtocolType.Unknown, ProtocolType.Unknown},
            {BrProtocolType.IP, ProtocolType.IP},
            {BrProtocolType.Icmp, ProtocolType.Icmp},
            {BrProtocolType.Igmp, ProtocolType.Igmp},
            {BrProtocolType.Ggp, ProtocolType.Ggp},
            {BrProtocolType.IPv4, ProtocolType.IPv4},
            {BrProtocolType.Tcp, ProtocolType.Tcp},
            {BrProtocolType.Pup, ProtocolType.Pup},
            {BrProtocolType.Udp, ProtocolType.Udp},
            {BrProtocolType.Idp, ProtocolType.Idp},
            {BrProtocolType.IPv6, ProtocolType.IPv6},
            {BrProtocolType.IPv6RoutingHeader, ProtocolType.IPv6RoutingHeader},
            {BrProtocolType.IPv6FragmentHeader, ProtocolType.IPv6FragmentHeader},
            {BrProtocolType.IPSecEncapsulatingSecurityPayload, ProtocolType.IPSecEncapsulatingSecurityPayload},
            {BrProtocolType.IPSecAuthenticationHeader, ProtocolType.IPSecAuthenticationHeader},
            {BrProtocolType.IcmpV6, ProtocolType.IcmpV6},
            {BrProtocolType.IPv6NoNextHeader, ProtocolType.IPv6NoNextHeader},
            {BrProtocolType.IPv6DestinationOptions, ProtocolType.IPv6DestinationOptions},
            {BrProtocolType.ND, ProtocolType.ND},
            {BrProtocolType.Raw, ProtocolType.Raw},
            {BrProtocolType.Ipx, ProtocolType.Ipx},
            {BrProtocolType.Spx, ProtocolType.Spx},
            {BrProtocolType.SpxII, ProtocolType.SpxII}
        };
        private Dictionary<BrSocketType, SocketType> SocketTypeDic = new Dictionary<BrSocketType, SocketType>()
        {
            {BrSocketType.Unknown, SocketType.Unknown},
            {BrSocketType.Stream, SocketType.Stream},
            {BrSocketType.Dgram, SocketType.Dgram},
            {BrSocketType.Raw, SocketType.Raw},
            {BrSocketType.Rdm, SocketType.Rdm},
            {BrSocketType.Seqpacket, SocketType.Seqpacket}
        };

        /// <summary>
        /// Each call returns a new DNS wrapper, which holds no state.
        /// </summary>
        public BrDns CreateDns()
        {
            return new BrImplementedDns();
        }
        #endregion
    }

    class BrSocket : BrSocketOption, IBrSocket, IDisposable
    {
        #region IDisposable メンバ

        /// <summary>
        /// Setting the event first releases a thread blocked in Send before the socket and the
        /// event itself are disposed; the event is disposed last so that Set never runs on a closed
        /// handle during this call.
        /// </summary>
        public void Dispose()
        {
            _mre.Set();
            Dispose(true);
            _mre.Dispose();
        }

        #endregion
        /// <summary>
        /// Stops Dispose(bool) from disposing the socket a second time.
        /// </summary>
        private bool disposed = false;

        #region IDisposable メンバ
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                mSocket.Dispose();
            }

            disposed = true;
        }
        #endregion
        /// <summary>
        /// Shared by Send and Dispose: Send resets it and waits on it, while the completion handler
        /// and Dispose set it. Because there is only one event, Send calls must not overlap.
        /// </summary>
        private ManualResetEvent _mre = new ManualResetEvent(false);

        internal BrSocket(Socket sock)
        {
            if (sock == null)
                throw new ArgumentNullException();

            mSocket = sock;
        }

        private Socket mSocket
        {
            get;
            set;
        }
        public void Connect(string hostName, int port)
        {
            // IPAddress.Parse accepts only a numeric literal, so a host name must be resolved
            // first, for example with BrDns.GetHostAddresses; otherwise this throws
            // FormatException.
            IPEndPoint endPont = new IPEndPoint(IPAddress.Parse(hostName), port);
            this.mSocket.Connect(endPont);
        }

        public void Connect(byte[] ipAddress, int port)
        {
            // The byte array must be 4 bytes for IPv4 or 16 for IPv6; any other length makes the
            // IPAddress constructor throw ArgumentException.
            IPEndPoint endPont = new IPEndPoint(new IPAddress(ipAddress), port);
            this.mSocket.Connect(endPont);
        }

        public int Send(byte[] buffer, int offset, int count)
        {
            int nReturn = 0;
            // Cleared before starting, so a Set left over from an earlier send cannot let WaitOne
            // return early.
            _mre.Reset();
            SocketError sockError = SocketError.Success;
            EventHandler<SocketAsyncEventArgs> EventHandle = (s, e) =>
            {
                nReturn = e.BytesTransferred;
                sockError = e.SocketError;
                _mre.Set();
            };
            SocketAsyncEventArgs sendEventArgs = new SocketAsyncEventArgs();
            sendEventArgs.SetBuffer(buffer, offset, count);
            sendEventArgs.Completed += EventHandle;

            try
            {
                // SendAsync returns true when the operation is pending; the Completed handler
                // later records the result and sets the event. False means it finished
                // synchronously, so Completed is not raised and the result is read from the
                // arguments directly.
                if (this.mSocket.SendAsync(sendEventArgs))
                {
                    _mre.WaitOne();
                }
                else
                {
                    nReturn = sendEventArgs.BytesTransferred;
                    sockError = sendEventArgs.SocketError;
                }
            }
            finally
            {
                sendEventArgs.Completed -= EventHandle;
                // The handler is removed first, then any error other than Success becomes a
                // SocketException carrying the same code; an exception thrown by SendAsync itself
                // leaves sockError at Success, so that exception propagates unchanged.
                if(sockError != SocketError.Success)
                    throw new SocketException((int)sockError);
            }
            return nReturn;
        }

        public int Receive(byte[] buffer, int byteOffset, int byteCount)
        {
            try
            {
                return this.mSocket.Receive(buffer, byteOffset, byteCount, SocketFlags.None);
            }
            catch (SocketException sockEx)
            {
                SocketError sockError = sockEx.SocketErrorCode;
                // WouldBlock comes from a non-blocking socket with no data and TimedOut from an
                // elapsed ReceiveTimeout; both become 0, which is also what Socket.Receive returns
                // when the peer has closed the connection.
                if (sockError == SocketError.WouldBlock || sockError == SocketError.TimedOut)
                {
                    return 0;
                }
                else
                {
                    throw sockEx;
                }
            }
        }

        public int Receive(byte[] buffer)
        {
            return this.Receive(buffer, 0, buffer.Length);
        }

        public void Close()
        {
            this.mSocket.Close();
        }

        public void Shutdown(BrConnectionDirection connection)
        {
            // Directions other than the three listed are ignored without error.
            switch (connection)
            {
                case BrConnectionDirection.Both:
                    this.mSocket.Shutdown(SocketShutdown.Both);
                    break;
                case BrConnectionDirection.Input:
                    this.mSocket.Shutdown(SocketShutdown.Receive);
                    break;
                case BrConnectionDirection.Output:
                    this.mSocket.Shutdown(SocketShutdown.Send);
                    break;
                default:
                    break;
            }
        }

        public void SetTimeout(int milisec, BrConnectionDirection connection)
        {
            // The value is in milliseconds. Both applies the same value to receive and send, and
            // an unknown direction changes nothing. A receive timeout set here is what turns a
            // stalled Receive into a return of 0.
            switch (connection)
            {
                case BrConnectionDirection.Both:
                    this.mSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, milisec);
                    this.mSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, milisec);
                    break;
                case BrConnectionDirection.Input:
                    this.mSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, milisec);
                    break;
                case BrConnectionDirection.Output:
                    this.mSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, milisec);
                    break;
                default:
                    break;
            }
        }


        public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, object optionValue)
        {
            // Level and name are translated through socketOptionLevelDic and socketOptionNameDic,
            // inherited from BrSocketOption, and the value is passed to the socket unchanged; the
            // other overloads differ only in the value type.
            this.mSocket.SetSocketOption(socketOptionLevelDic[optionLevel], socketOptionNameDic[optionName], optionValue);
        }


        public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, int optionValue)
        {
            this.mSocket.SetSocketOption(socketOptionLevelDic[optionLevel], socketOptionNameDic[optionName], optionValue);
        }


        public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, byte[] optionValue)
        {
            this.mSocket.SetSocketOption(socketOptionLevelDic[optionLevel], socketOptionNameDic[optionName], optionValue);
        }


        public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, bool optionValue)
        {
            this.mSocket.SetSocketOption(socketOptionLevelDic[optionLevel], socketOptionNameDic[optionName], optionValue);
        }

    }
}
