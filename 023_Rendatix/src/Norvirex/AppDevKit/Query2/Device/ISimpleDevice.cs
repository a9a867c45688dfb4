using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Device
{
  /// <summary>
  /// I/F of simple query target device's instance.
  /// </summary>
  public interface ISimpleDevice : IDisposable
  {
    /// <summary>
    /// Query the firmware version of device. The face status of this method is asynchronous,
    /// and the entity is synchronous method. If you have to use the cancellation,
    /// you should use task's 'WaitableAsynchonous' method.
    /// </summary>
    /// <param name="token">cancellation token. if you do not want to add cancellation</param>
    /// <returns>the firmware version of information results</returns>
    Task<FirmwareInformation?> QueryFirmwareInformation(CancellationToken? token = null);

    /// <summary>
    /// Query the diagnosis of device. The face status of this method is asynchronous,
    /// and the entity is synchronous method. If you have to use the cancellation,
    /// you should use task's 'WaitableAsynchonous' method.
    /// </summary>
    /// <param name="token">cancellation token. if you do not want to add cancellation</param>
    /// <returns>the diagnosis method results</returns>
    Task<DiagnosisData?> QueryDiagnosisInformation(CancellationToken? token = null);

    Task<bool> SetCurrentTime(CancellationToken? token = null);
  }
}
