/*
 * Immutable result types for one device's firmware update check. FirmUpdateCheckResult pairs the
 * checked device's FirmBaseInformation with one FirmUpdateInformation per firmware.
 * FirmUpdateInformation can only be built through its two factories, so IsExistUpdate is fixed at
 * creation; the no-update factory leaves NewVersion and DownloaderURL null. The ToString overrides
 * give one line of text for the device and one for each firmware.
 */
using FirmwareUpdateCheckLib.Drivers;
using System.Collections.Generic;
using System.Linq;

namespace FirmwareUpdateCheckLib
{
    /// <summary>
    /// ファームウェアアップデートチェック結果（1台分）
    /// </summary>
    public class FirmUpdateCheckResult
    {
        public FirmUpdateCheckResult(FirmBaseInformation firmBaseInfo, IEnumerable<FirmUpdateInformation> firmUpdatedInfoList)
        {
            this.FirmBaseInfo = firmBaseInfo;
            // ToList materializes the sequence into a new list once, so a lazy query is not re-run
            // on later reads; a null sequence throws here.
            this.FirmUpdatedInfoList = firmUpdatedInfoList.ToList();
        }

        public FirmBaseInformation FirmBaseInfo { get; }

        /// <summary>
        /// ファームウェアごとの結果
        /// </summary>
        public List<FirmUpdateInformation> FirmUpdatedInfoList { get; }
    }

    /// <summary>
    /// チェックした機器の情報
    /// </summary>
    public class FirmBaseInformation
    {
        public FirmBaseInformation(DriverInformation driverInfo, string modelName, string serialNumber)
        {
            this.DriverInfo = driverInfo;
            this.ModelName = modelName;
            this.SerialNumber = serialNumber;
        }

        public DriverInformation DriverInfo { get; }
        public string ModelName { get; }
        public string SerialNumber { get; }

        /// <summary>
        /// DriverInfo may be null; the ?. operators then leave the last two fields empty, and the
        /// text ends in blank spaces instead of throwing.
        /// </summary>
        public override string ToString() => $"{ModelName} ({SerialNumber}) {DriverInfo?.FriendlyName} {DriverInfo?.Port}";
    }

    /// <summary>
    /// ファームウェア1つ分のアップデート情報
    /// </summary>
    public class FirmUpdateInformation
    {
        /// <summary>
        /// Private, so callers go through CreateUpdateExists or CreateUpdateDoesNotExist, which set
        /// IsExistUpdate.
        /// </summary>
        private FirmUpdateInformation(string firmID, string version, bool isExistUpdate, string newVersion, string downloaderURL)
        {
            this.FirmID = firmID;
            this.Version = version;
            this.IsExistUpdate = isExistUpdate;
            this.NewVersion = newVersion;
            this.DownloaderURL = downloaderURL;
        }

        public static FirmUpdateInformation CreateUpdateExists(string firmID, string version, string newVersion, string url)
            => new FirmUpdateInformation(firmID, version, true, newVersion, url);

        /// <summary>
        /// No-update entries carry null for both NewVersion and DownloaderURL.
        /// </summary>
        public static FirmUpdateInformation CreateUpdateDoesNotExist(string firmID, string version)
            => new FirmUpdateInformation(firmID, version, false, null, null);

        public string FirmID { get; }
        public string Version { get; }
        public bool IsExistUpdate { get; }
        public string NewVersion { get; }

        /// <summary>
        /// アップデートツールのダウンロードURL
        /// </summary>
        public string DownloaderURL { get; }

        /// <summary>
        /// With an update this gives e.g. "F1 1.0 -&gt; 1.2 &lt;url&gt;"; without one, only the ID
        /// and the current version.
        /// </summary>
        public override string ToString() => IsExistUpdate ? $"{FirmID} {Version} -> {NewVersion} {DownloaderURL}" : $"{FirmID} {Version}";
    }
}
