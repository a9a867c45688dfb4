/*
 * Its FirmwareInformation parameter has the same type that ICommunicationToDevice returns, so a
 * device query result can be passed straight in with the same DriverInformation; mode, token and
 * isOdmModel are optional.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.UpdateCheck.Communication;
using FirmwareUpdateCheckLib.Drivers;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib.FirmUpdateServer
{
    public interface ICommunicationToUpdateServer
    {
        /// <summary>
        /// ファームウェアアップデートサーバーに情報を問い合わせる
        /// </summary>
        /// <param name="querySdkFirmInfo">Q2.0 SDKから取得したファーム情報</param>
        Task<FirmUpdateCheckResult> QueryAsync(DriverInformation device, FirmwareInformation querySdkFirmInfo, InspectMode mode = default(InspectMode), CancellationToken? token = null, bool isOdmModel = false);
    }
}
