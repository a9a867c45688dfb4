/*
 * Sends one device's firmware versions to the update server and converts the answer into a
 * FirmUpdateCheckResult. For ODM models, if the first answer contains any Success entry, a
 * firmware-only query is made and combined with the first answer's application results.
 * Cancellation is rethrown, and any other exception becomes a result that marks every SDK firmware
 * version as having no update.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.UpdateCheck;
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib.FirmUpdateServer
{
    /// <summary>
    /// ファームアップデートサーバーへの通信クラス
    /// </summary>
    internal class CommunicationToUpdateServer : ICommunicationToUpdateServer
    {
        /// <summary>
        /// A null checker falls back to UpdateCheckerWrapper, so tests can pass a mock.
        /// </summary>
        public CommunicationToUpdateServer(IUpdateChecker updateChecker = null)
        {
            this.UpdateChecker = updateChecker ?? new UpdateCheckerWrapper();
        }

        private IUpdateChecker UpdateChecker { get; }

        public async Task<FirmUpdateCheckResult> QueryAsync(
            Drivers.DriverInformation driverInfo,
            Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo.FirmwareInformation querySdkFirmInfo,
            InspectMode mode = InspectMode.Automatic,
            CancellationToken? token = null,
            bool isOdmModel = false)
        {
            try
            {
                var converter = new Converter.ConverterForCommunicationToUpdeteServer();

                // appkitのライブラリが推奨するクエリ方式を変更
                // SDKから受け取ったデータをそのまま渡すのではなく、ファームウェアのバージョン情報だけしか渡さない。
                // 以前のSDKではこれで動作していたので、データ量も減らすことができるため、以前の状態に戻す。
                var firmInfo = converter.ConvertToUpdateCheckLibFirmwareInformation(querySdkFirmInfo, isOdmModel);
                // Exactly one entry is sent, matching the converter's single-result check.
                // firmInfo is null when the SDK info or its version list is null, and the list
                // then holds that null.
                var firmList = new List<Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareInformation>() { firmInfo };

                var result = await this.UpdateChecker.CheckUpdatesForUpdateToolAsnyc(firmList, mode, token).ConfigureAwait(false);

                // Created directly, not injected, and only used by the ODM re-query below.
                var updateChecker = new Norvirex.AppDevKit.UpdateCheck.UpdateChecker();
                if (isOdmModel is true && firmList.Count == 1)
                {
                    // firmList.Count is always 1 here. Null lists count as no success, and the
                    // re-query sends firmList[0], which already has the ODM-prefixed model name.
                    if (result.FirmwareUpdateResultList?.Any(f => f.UpdateCheckResults?.Any(r => r.Value.Result == UpdateCheckResultType.Success) == true) == true)
                    {
                        // アプリの情報を送らずに、再クエリ
                        var firmResult = await updateChecker.CheckUpdatesForFirmwareAsnyc(firmList[0], mode: mode, token: token);

                        // The new firmware result replaces the first answer's firmware list, while
                        // its application results are carried over.
                        var checkResult = new UpdateCheckResult(new[] { firmResult }, result.ApplicationsUpdateResultList);

                        return converter.ConvertToFirmUpdateCheckResult(checkResult, driverInfo, querySdkFirmInfo, isOdmModel);
                    }
                    else
                    {
                        return converter.ConvertToFirmUpdateCheckResult(result, driverInfo, querySdkFirmInfo, isOdmModel);
                    }
                }
                else
                {
                    return converter.ConvertToFirmUpdateCheckResult(result, driverInfo, querySdkFirmInfo, isOdmModel);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation reaches the caller instead of being turned into an up-to-date
                // result.
                throw;
            }
            catch (Exception)
            {
                var converter = new Converter.ConverterForCommunicationToUpdeteServer();
                // Any other failure, including one raised by the converter, is reported as no
                // update for each SDK firmware version.
                return converter.ConvertToFirmUpdateCheckResult_UpdateDoesNotExist(driverInfo, querySdkFirmInfo, isOdmModel);
            }
        }
    }

    /// <summary>
    /// staticで置き換えられているから、モックを作れないのでプロキシを作る
    /// </summary>
    class UpdateCheckerWrapper : IUpdateChecker
    {
        /// <summary>
        /// Creates a new checker on each call and always passes an empty application list.
        /// </summary>
        public Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(IEnumerable<Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareInformation> firmwareInformationList, InspectMode mode = InspectMode.Automatic, CancellationToken? token = null)
        {
            var applications = new List<Norvirex.AppDevKit.UpdateCheck.Models.Applications.ApplicationsInformation>();
            var checker = new Norvirex.AppDevKit.UpdateCheck.UpdateChecker();
            return checker.CheckUpdatesForUpdateToolAsnyc(firmwareInformationList, applications, mode, token);
        }
    }
}
