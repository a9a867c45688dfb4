using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
  /// <summary>
  /// The interface of brsupply PJL command.
  /// </summary>
  public interface IBrSupplyPJLCommand
  {
    /// <summary>
    /// Send command to the printer.
    /// </summary>
    /// <param name="communication">I/F of RENDATIX translating PJL command class.</param>
    /// <param name="token">cancellation token</param>
    /// <returns>instance of BrSupplyPJLCommandResponse. When cannot get data, instance will be null.</returns>
    Task<BrSupplyPJLCommandResponse?> QueryAsync(ICommunicationByPJL? communication, CancellationToken? token=null);
  }
}
