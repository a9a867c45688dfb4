/*
 * Interface for a MIB command that returns a device's supply statuses as a list of ISupplyStatus.
 * It also exposes an order list of supply base information, whether the life page count display is
 * enabled, and the supplies method.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB
{
    public interface IBrInfoMaintenancePrinterMibCommand
    {
        Task<List<ISupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);

        List<SuppliesBaseInformation> OrderList { get; }
        bool IsEnableDisplyaLifePageCount { get; }

        SuppliesMethodType SuppiesMethod { get; }
    }
}
