using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Device
{
  /// <summary>
  /// I/F of query target device's instance.
  /// </summary>
  public interface IDevice : IDisposable
  {
    /// <summary>
    /// Get of device information.
    /// </summary>
    DeviceInformation DeviceInformation { get; }

    /// <summary>
    /// Query the status of device. The face status of this method is asynchronous,
    /// and the entity is synchronous method. If you have to use the cancellation,
    /// you should use task's 'WaitableAsynchonous' method.
    /// </summary>
    /// <param name="token">cancellation token. if you do not want to add cancellation</param>
    /// <returns>the status information results</returns>
    Task<StatusInformation?> QueryStatus(CancellationToken? token = null);

    /// <summary>
    /// Query the firmware version of device. The face status of this method is asynchronous,
    /// and the entity is synchronous method. If you have to use the cancellation,
    /// you should use task's 'WaitableAsynchonous' method.
    /// </summary>
    /// <param name="token">cancellation token. if you do not want to add cancellation</param>
    /// <returns>the firmware version of information results</returns>
    Task<FirmwareInformation?> QueryFirmwareInformation(CancellationToken? token = null);

    /// <summary>
    /// Query the scan count of device. The face status of this method is asynchronous,
    /// and the entity is synchronous method. If you have to use the cancellation,
    /// you should use task's 'WaitableAsynchonous' method.
    /// </summary>
    /// <param name="token">cancellation token. if you do not want to add cancellation</param>
    /// <returns>the scan count of information results</returns>
    Task<List<ScanCountInformation>?> QueryScanCount(CancellationToken? token = null);

    Task<FaxMemoryInformation> QueryFaxMemoryInformation(CancellationToken? token = null);

    Task<SecureFucntionLockInformation> QuerySecureFunctionLockInformation(CancellationToken? token = null);

    /// <summary>
    /// The queries this device answers.
    /// </summary>
    IEnumerable<QueryParam> QueryCapabilities { get; }
  }
}
