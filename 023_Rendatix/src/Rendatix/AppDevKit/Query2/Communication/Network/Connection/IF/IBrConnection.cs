using System;

namespace Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF
{
  /// <summary>
  /// Protocol Type.
  /// </summary>
  public enum BrProtocolType
  {
    /// <summary>
    /// Apart from Unknown, these numbers mirror System.Net.Sockets.ProtocolType, so a value can be
    /// cast between the two types.
    /// </summary>
    Unknown = -1,
    IP = 0,
    Icmp = 1,
    Igmp = 2,
    Ggp = 3,
    IPv4 = 4,
    Tcp = 6,
    Pup = 12,
    Udp = 17,
    Idp = 22,
    IPv6 = 41,
    IPv6RoutingHeader = 43,
    IPv6FragmentHeader = 44,
    IPSecEncapsulatingSecurityPayload = 50,
    IPSecAuthenticationHeader = 51,
    IcmpV6 = 58,
    IPv6NoNextHeader = 59,
    IPv6DestinationOptions = 60,
    ND = 77,
    Raw = 255,
    Ipx = 1000,
    Spx = 1256,
    SpxII = 1257
  }

  /// <summary>
  /// Communication disieointered. 
  /// </summary>
  public enum BrConnectionDirection
  {
    /// <summary>
    /// The three values line up with SocketShutdown Both, Receive and Send, in that order.
    /// </summary>
    Both,
    Input,
    Output
  }

  /// <summary>
  /// I/F for bror connection class.
  /// </summary>
  public interface IBrConnection
  {
    /// <summary>
    /// write the buffer to the connection.
    /// </summary>
    /// <param name="buffer">send data</param>
    /// <param name="offset">send position</param>
    /// <param name="count">send size</param>
    /// <returns>returns the sent length</returns>
    /// <exception cref="System.Net.Sockets.SocketException">
    /// An error occurred when attempting to access the
    /// <see cref="System.Net.Sockets.Socket"/>.
    /// Or, set <see cref="Socket.SendBufferSize"/> generates this exception
    /// when the <see cref="Socket"/> has been closed.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// <see cref="SendBufferSize"/> or <see cref="ReceiveBufferSize"/> has been set and
    /// the <see cref="Socket"/> has been closed.
    /// </exception>
    int Write(byte[] buffer, int offset, int count);

    /// <summary>
    /// read the buffer to the connection.
    /// </summary>
    /// <param name="buffer">read data</param>
    /// <param name="byteOffset">read byte position</param>
    /// <param name="byteCount">read byte timeout</param>
    /// <returns>returns the read length</returns>
    /// <exception cref="System.Net.Sockets.SocketException">
    /// An error occurred when attempting to access the
    /// <see cref="System.Net.Sockets.Socket"/>.
    /// Or, set <see cref="Socket.SendBufferSize"/> generates this exception
    /// when the <see cref="Socket"/> has been closed.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// <see cref="SendBufferSize"/> or <see cref="ReceiveBufferSize"/> has been set and
    /// the <see cref="Socket"/> has been closed.
    /// </exception>
    int Read(byte[] buffer, int byteOffset, int byteCount);

    /// <summary>
    /// close the connection.
    /// </summary>
    /// <exception cref="System.Net.Sockets.SocketException">
    /// An error occurred when attempting to access the
    /// <see cref="System.Net.Sockets.Socket"/>.
    /// </exception>
    void Close();

    /// <summary>
    /// stop communication the connection.
    /// </summary>
    /// <param name="connection">direction to stop</param>
    /// <exception cref="System.Net.Sockets.SocketException">
    /// An error occurred when attempting to access the
    /// <see cref="System.Net.Sockets.Socket"/>.
    /// </exception>
    void Shutdown(BrConnectionDirection connection);

    /// <summary>
    /// Set timeout for the communication.
    /// </summary>
    /// <param name="milisec">timeout</param>
    /// <param name="connection">the direction of communication to stop</param>
    /// <exception cref="System.Net.Sockets.SocketException">
    /// An error occurred when attempting to access the
    /// <see cref="System.Net.Sockets.Socket"/>.
    /// </exception>
    void SetTimeout(int milisec, BrConnectionDirection connection);
  }
}
