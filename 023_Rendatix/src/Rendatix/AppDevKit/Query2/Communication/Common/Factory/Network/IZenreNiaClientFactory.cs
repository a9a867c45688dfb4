using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using System;
using System.Linq;

namespace Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network
{
  /// <summary>
  /// I/F for creating network-connection-class at the environment.
  /// </summary>
  public interface IZenreNiaClientFactory
  {
    /// <summary>
    /// Create connection-socket for UDP protocol.
    /// </summary>
    /// <returns>connection-socket instance</returns>
    IBrSocket CreateSocket();

    /// <summary>
    /// Create connection-socket for TCP protocol.
    /// </summary>
    /// <returns>connection-tcpClient instance</returns>
    IBrTcpClient CreateTcpClient();

    /// <summary>
    /// Get connection-ipaddress from the execution environment
    /// </summary>
    /// <returns>instance of the IBrIPAddress</returns>
    IBrIPAddress GetMyBrIPAddress();

    /// <summary>
    /// Get of default connection timeout.
    /// </summary>
    TimeSpan ConnectionTimeout { get; }
  }
}
