using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB
{
  /// <summary>
  /// I/F for getting status command.
  /// </summary>
  public interface IStatusInformationMibCommand
  {
    /// <summary>
    /// Send/Receive to the printer.
    /// </summary>
    /// <param name="factory">the implement of IZenreNiaClientFactory</param>
    /// <param name="ipAddress">The target device's IP address</param>
    /// <param name="token">cancellation token</param>
    /// <returns>the status information results</returns>
    Task<StatusInformation?> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);

    /// <summary>
    /// Get of LocalStatusMessage for QueryStaus api's rq_te parameter
    /// </summary>
    /// <returns>instance of ILocalStatusMessage.</returns>
    ILocalStatusMessage GetLocalStatusMessage();

    /// <summary>
    /// this method is for brmaintenance printer mib command query class.
    /// because VC++/CLI class cannot declare the class member as not use dll import library,
    /// So i make the method likes broker method, the caller can get the instance of internal class and operate the method.
    /// </summary>
    /// <returns>returns that calling step to call BrInfoMaintenance Printer Mib Command query command</returns>
    IBrInfoMaintenancePrinterMibCommand GetBrInfoMaintenancePrinterMibCommand();
  }
}
