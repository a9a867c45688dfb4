using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
  /// <summary>
  /// The interface for statusinformation.
  /// </summary>
  public interface IStatusInformationPJLCommand
  {
    /// <summary>
    /// Send to the printer of PJL command.
    /// </summary>
    /// <param name="communication">I/F of RENDATIX translating PJL command class.</param>
    /// <param name="token">cancellation token</param>
    /// <returns>query the status result object</returns>
    Task<StatusInformation?> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);

    /// <summary>
    /// Get of List of BrPjlCommandBaseString instance.
    /// </summary>
    List<PJLCommandBaseString> PjlCommandBaseStrings { get; }

    /// <summary>
    /// Get of this command's executable supply command flag.
    /// </summary>
    bool IsSupportedQuerySupplies { get; }

    /// <summary>
    /// Get of Supply order list.
    /// </summary>
    List<SupplyBaseInformation> SupplyBaseInformationList { get; }

    /// <summary>
    /// Get of LocalStatusMessage for QueryStaus api's rq_te parameter
    /// </summary>
    /// <returns>instance of ILocalStatusMessage.</returns>
    ILocalStatusMessage GetLocalStatusMessage();
  }
}
