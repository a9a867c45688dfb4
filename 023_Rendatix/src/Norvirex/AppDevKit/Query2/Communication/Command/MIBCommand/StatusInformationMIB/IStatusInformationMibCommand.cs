/*
 * Interface for a MIB command that reads the status information of the device at an IP address,
 * using the factory's network clients. Besides QueryAsync, it hands out its maintenance-printer
 * MIB command and the local status message through two getter methods.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB
{
    public interface IStatusInformationMibCommand
    {
        Task<StatusInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);

        IBrInfoMaintenancePrinterMibCommand GetBrInfoMaintenancePrinterMibCommand();
        ILocalStatusMessage GetLocalStatusMessage();
    }
}
