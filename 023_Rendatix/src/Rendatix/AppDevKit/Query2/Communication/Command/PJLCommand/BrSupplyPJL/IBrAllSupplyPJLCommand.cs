using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
  /// <summary>
  /// The interface of brallsupply PJL command.
  /// </summary>
  public interface IBrAllSupplyPJLCommand
  {
    /// <summary>
    /// Send command to the printer.
    /// </summary>
    /// <param name="communication">I/F of RENDATIX translating PJL command class.</param>
    /// <param name="token">cancellation token</param>
    /// <returns>instance of BrAllSupplyPJLCommandResponse. When cannot get data, instance will be null.</returns>
    Task<BrAllSupplyPJLCommandResponse?> QueryAsync(ICommunicationByPJL? communication, CancellationToken? token = null);
  }
}
