using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL
{
  /// <summary>
  /// The interface of firmversion PJL command.
  /// </summary>
  public interface IFirmVersionPJLCommand
  {
    /// <summary>
    /// Send command to the printer.
    /// </summary>
    /// <param name="communication">I/F of RENDATIX translating PJL command class.</param>
    /// <param name="token">cancellation token</param>
    /// <returns>query the status result object</returns>
    Task<FirmwareInformation?> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);
  }
}
