/*
 * Maps between the SDK firmware description and the update-check library's models. Outgoing, it
 * builds the library's FirmwareInformation; incoming, it builds a FirmUpdateCheckResult. Anything
 * but exactly one firmware result with entries is treated as no update for every SDK version. The
 * ODM prefix is added to the model name in both directions, so the sent name and the reported name
 * match.
 */
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FirmwareUpdateCheckLib.FirmUpdateServer.Converter
{
    public class ConverterForCommunicationToUpdeteServer
    {
        // appkitでは、ODMモデル名を判定するための機能がないので、FirmUpdateServer側でODMを判定して、モデル名にPrefixをつけることによってwin32 umodを判定している。
        private const string PrefixModelNameForOdmModel = "NTF_";

        /// <summary>
        /// Returns null when the info or its FirmVersions is null; otherwise the FirmID/Version
        /// pairs are copied in order. Example: model X with isOdmModel true is sent as NTF_X.
        /// </summary>
        public Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareInformation ConvertToUpdateCheckLibFirmwareInformation(Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo.FirmwareInformation UpdateCheckLibFirmwareInfo, bool isOdmModel = false)
        {
            var firmVersions = UpdateCheckLibFirmwareInfo?.FirmVersions?
                .Select(f => new Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareVersion(f.FirmID, f.Version))
                .ToList();

            // Checked before ModelName is read, so a null info object also ends here.
            if (firmVersions == null) return null;

            return new Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareInformation(
                (isOdmModel ? PrefixModelNameForOdmModel : "") + UpdateCheckLibFirmwareInfo.ModelName,
                UpdateCheckLibFirmwareInfo.CType,
                UpdateCheckLibFirmwareInfo.SerialNumber,
                UpdateCheckLibFirmwareInfo.Spec,
                firmVersions);
        }

        /// <summary>
        /// UpdateCheckerが例外を吐いたときに、最新であるとみなすための結果の作成
        /// </summary>
        public FirmUpdateCheckResult ConvertToFirmUpdateCheckResult_UpdateDoesNotExist(FirmwareUpdateCheckLib.Drivers.DriverInformation driverInfo, Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo.FirmwareInformation querySdkFirmwareInfo, bool isOdmModel = false)
        {
            // No server answer is consulted; the reported versions are exactly the SDK's.
            var firmBaseInfo = CreateFirmBaseInformation(driverInfo, querySdkFirmwareInfo, isOdmModel);

            return CreateFirmUpdateCheckResult_UpdateDoesNotExist(firmBaseInfo, querySdkFirmwareInfo);
        }

        public FirmUpdateCheckResult ConvertToFirmUpdateCheckResult(
            Norvirex.AppDevKit.UpdateCheck.Models.UpdateCheckResult updateCheckResult,
                                  FirmwareUpdateCheckLib.Drivers.DriverInformation driverInfo,
                                  Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo.FirmwareInformation querySdkFirmwareInfo,
                                  bool isOdmModel = false)
        {
            var firmBaseInfo = CreateFirmBaseInformation(driverInfo, querySdkFirmwareInfo, isOdmModel);

            // With ?., a null result or list gives a null count, which is not 1, so null, empty
            // and multi-result answers all take the no-update branch.
            if (updateCheckResult?.FirmwareUpdateResultList?.Count() != 1)
            {
                return CreateFirmUpdateCheckResult_UpdateDoesNotExist(firmBaseInfo, querySdkFirmwareInfo);
            }
            else if (updateCheckResult.FirmwareUpdateResultList[0].UpdateCheckResults == null || updateCheckResult.FirmwareUpdateResultList[0].UpdateCheckResults.Count() == 0)
            {
                return CreateFirmUpdateCheckResult_UpdateDoesNotExist(firmBaseInfo, querySdkFirmwareInfo);
            }
            else
            {
                // Only this branch uses server entries, so the reported versions come from the
                // server result rather than the SDK info.
                return CreateFirmUpdateCheckResult_UpdateExist(updateCheckResult, firmBaseInfo);
            }
        }

        private FirmBaseInformation CreateFirmBaseInformation(
            Drivers.DriverInformation driverInfo,
            Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo.FirmwareInformation firmwareInfo,
            bool isOdmModel)
        {
            // The same prefix as ConvertToUpdateCheckLibFirmwareInformation, so the reported model
            // name equals the one sent.
            if (isOdmModel is false)
            {
                return new FirmBaseInformation(driverInfo, firmwareInfo.ModelName, firmwareInfo.SerialNumber);
            }
            else
            {
                return new FirmBaseInformation(driverInfo, PrefixModelNameForOdmModel + firmwareInfo.ModelName, firmwareInfo.SerialNumber);
            }
        }

        private FirmUpdateCheckResult CreateFirmUpdateCheckResult_UpdateDoesNotExist(FirmBaseInformation firmBaseInfo, Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo.FirmwareInformation firmwareInfo)
        {
            // Each SDK entry keeps its FirmID and current version; Select is deferred, so
            // FirmVersions is read when the sequence is enumerated.
            var results = firmwareInfo.FirmVersions
                .Select(f => FirmUpdateInformation.CreateUpdateDoesNotExist(f.FirmID, f.Version));

            return new FirmUpdateCheckResult(firmBaseInfo, results);
        }

        private FirmUpdateCheckResult CreateFirmUpdateCheckResult_UpdateExist(Norvirex.AppDevKit.UpdateCheck.Models.UpdateCheckResult updateCheckResult,
            FirmBaseInformation firmBaseInfo)
        {
            // The caller has already ensured there is exactly one firmware result with a non-empty
            // entry list.
            var results = ConvertToFirmUpdateInformationList(updateCheckResult.FirmwareUpdateResultList.First().UpdateCheckResults);

            return new FirmUpdateCheckResult(firmBaseInfo, results);
        }

        /// <summary>
        /// Iterator: Success entries carry the server's NewVersion and URL, and any other type
        /// keeps only FirmID and version. Example: entry (A, 1.0) with Success and NewVersion 1.2
        /// gives A 1.0 to 1.2 plus its URL.
        /// </summary>
        internal static IEnumerable<FirmUpdateInformation> ConvertToFirmUpdateInformationList(List<KeyValuePair<Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareVersion, UpdateInformation>> results)
        {
            foreach (var result in results)
            {
                yield return result.Value.Result == UpdateCheckResultType.Success
                    ? FirmUpdateInformation.CreateUpdateExists(result.Key.FirmID, result.Key.Version, result.Value.NewVersion, result.Value.URL)
                    : FirmUpdateInformation.CreateUpdateDoesNotExist(result.Key.FirmID, result.Key.Version);
            }
        }
    }
}
