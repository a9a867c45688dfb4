using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF
{
  /// <summary>
  /// Communication by translating PJL command.
  /// </summary>
  public interface ICommunicationByPJL : IDisposable
  {
    /// <summary>
    /// Send the PJL command and receive the response.
    /// </summary>
    /// <param name="pjlBaseString">Send Command</param>
    /// <param name="token">cancellation token</param>
    /// <returns>The response of the PJL command</returns>
    Task<BrCommunicationReceiveResult> QueryAsync(PJLCommandBaseString pjlBaseString, CancellationToken? token = null);

    /// <summary>
    /// Get Timeout
    /// </summary>
    TimeSpan CommunicationTimeout { get; }
  }
}
