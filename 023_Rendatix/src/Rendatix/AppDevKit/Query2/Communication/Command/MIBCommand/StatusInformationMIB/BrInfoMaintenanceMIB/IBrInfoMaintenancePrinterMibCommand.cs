using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.ETC;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Rendatix.AppDevKit.Query2.ETC.Logger;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB
{
  /// <summary>
  /// I/F for BrInfoMaintenance printer(new model) command.
  /// </summary>
  public interface IBrInfoMaintenancePrinterMibCommand
  {
    /// <summary>
    /// Send/Receive to the printer.
    /// </summary>
    /// <param name="factory">the implement of IZenreNiaClientFactory</param>
    /// <param name="ipAddress">The target device's IP address</param>
    /// <param name="token">cancellation token</param>
    /// <returns>list of supply status results</returns>
    Task<List<SupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);

    /// <summary>
    /// Get of maintenance printer mib command's supply order list.
    /// </summary>
    List<SupplyBaseInformation> OrderList { get; }
  }
}
