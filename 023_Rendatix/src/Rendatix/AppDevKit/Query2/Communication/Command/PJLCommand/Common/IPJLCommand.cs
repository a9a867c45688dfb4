using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
  /// <summary>
  /// I/F for PJL command.
  /// </summary>
  public interface IPJLCommand
  {
    /// <summary>
    /// Get of the PJL command string.
    /// </summary>
    PJLCommandBaseString PjlCommandBaseString { get; }

    /// <summary>
    /// Send the command and get the raw response string.
    /// </summary>
    /// <param name="communication">I/F of RENDATIX translating PJL command class.</param>
    /// <param name="token">cancellation token</param>
    /// <returns>raw response string</returns>
    Task<string> QueryAsyncRawString(ICommunicationByPJL communication, CancellationToken? token = null);

    /// <summary>
    /// Send the command and get the raw response data.
    /// </summary>
    /// <param name="communication">I/F of RENDATIX translating PJL command class.</param>
    /// <param name="token">cancellation token</param>
    /// <returns>raw response data</returns>
    Task<PJLResponceData> QueryAsyncRawData(ICommunicationByPJL communication, CancellationToken? token = null);
  }
}
