using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF
{
  /// <summary>
  /// I/F for bror connection-socket by tcp class.
  /// </summary>
  public interface IBrTcpClient
  {
    /// <summary>
    /// Made socket connection from adder and send/recive to the printer.
    /// </summary>
    /// <param name="adder">printer's ip adder of the device</param>
    /// <param name="sendData">Send data</param>
    /// <param name="portNumber">printer's port number</param>
    /// <param name="isReadback">recive up to the last data or not.</param>
    /// <param name="cancellationToken">andcellation token</param>
    /// <returns>receive data</returns>
    Task<byte[]?> SendDataAsync(string adder, byte[] sendData, int portNumber = 9100, bool isReadback = true, CancellationToken? cancellationToken = null);

    /// <summary>
    /// Made socket connection from adder and send/recive to the printer by PJL comamnd.
    /// </summary>
    /// <param name="adder">printer's ip adder of the device</param>
    /// <param name="sendPJL">Send data</param>
    /// <param name="receiveID">PJL comamnd's receive identity</param>
    /// <param name="portNumber">printer's port number</param>
    /// <param name="cancellationToken">andcellation token</param>
    /// <returns>receive data</returns>
    Task<string?> SendDataByPJLAsync(string adder, string sendPJL, string receiveID, int portNumber = 9100, CancellationToken? cancellationToken = null);
  }
}
