using System;

namespace Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF
{
  /// <summary>
  /// I/F for bror connection-socket by udp class.
  /// </summary>
  public interface IBrSocket : IDisposable
  {
    /// <summary>
    /// Make connection(all way open)
    /// </summary>
    /// <param name="hostName">connection address</param>
    /// <param name="port">port number</param>
    void Connect(string hostName, int port);

    /// <summary>
    /// Make connection(all way open).
    /// </summary>
    /// <param name="localIP">connection-IP address</param>
    /// <param name="port">port number</param>
    void Connect(IBrIPAddress localIP, int port);

    /// <summary>
    /// Send the data.
    /// </summary>
    /// <param name="buffer">send data</param>
    /// <returns>send length</returns>
    int Send(byte[] buffer);

    /// <summary>
    /// Receive the data.
    /// </summary>
    /// <param name="buffersize">receive data size</param>
    /// <returns>receive data</returns>
    byte[] Receive(int buffersize);

    /// <summary>
    /// close socket communication
    /// </summary>
    void Close();

    /// <summary>
    /// Set timeout
    /// </summary>
    /// <param name="milisec">timeout</param>
    void SetTimeout(int milisec);
  }
}
