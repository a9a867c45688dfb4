using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB
{
  /// <summary>
  /// I/F for scan count command.
  /// </summary>
  public interface IScanCountMibCommand
  {
    /// <summary>
    /// Send/Receive to the printer.
    /// </summary>
    /// <param name="factory">the implement of IZenreNiaClientFactory</param>
    /// <param name="ipAddress">The target device's IP address</param>
    /// <param name="token">cancellation token</param>
    /// <returns>list of scan count results</returns>
    Task<List<ScanCountInformation>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);
  }
}
