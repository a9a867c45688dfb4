/*
 * Library entry points in two steps. The check resolves a printer or scanner driver, reads the
 * device's firmware versions and asks the update server. The update step downloads a tool,
 * verifies its signature and runs it. The second method takes a FirmBaseInformation and a
 * FirmUpdateInformation, the same kinds of object the first method's result holds. No state is
 * kept between calls; every helper object is created anew for each call.
 */
using FirmwareUpdateCheckLib.Devices;
using FirmwareUpdateCheckLib.Drivers.Printers;
using FirmwareUpdateCheckLib.Drivers.Scanners;
using FirmwareUpdateCheckLib.FirmUpdateServer;
using FirmwareUpdateCheckLib.UpdateTool;
using FirmwareUpdateCheckLib.UpdateTool.Download;
using Norvirex.AppDevKit.UpdateCheck.Communication;
using System;
using System.Linq;
using System.Security;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib
{
    /// <summary>
    /// ファームウェアアップデートチェック
    /// </summary>
    public class FirmwareUpdateCheck : IFirmwareUpdateCheck
    {
        /// <summary>
        /// プリンターはキュー名、スキャナー（DSモデル）はドライバーリストのセクション名（レジストリのキー名なので大文字小文字を区別しない）でドライバー情報を作り、
        /// 機器からファームウェア情報を読んでアップデートサーバーに問い合わせる。ドライバーが見つからなければnull
        /// </summary>
        public async Task<FirmUpdateCheckResult> CheckFirmUpdateAsync(string sectionName, CancellationToken? cancelToken = null, bool isOdmModel = false, bool isDsModel = false, bool isTestMode = false)
        {
            // Scanners are matched by case-insensitive driver name over all enumerated drivers,
            // and the first match wins. Printers are looked up directly by queue name.
            var driverInfo = isDsModel
                ? new ScannerDriverInformationCreator().EnumDriverInformation().FirstOrDefault(d => string.Equals(d.DriverName, sectionName, StringComparison.OrdinalIgnoreCase))
                : new PrinterDriverInformationCreater().GetDriverInformation(sectionName);

            // When no driver is found, the method returns null instead of throwing, before any
            // traffic to the device or the server.
            if (driverInfo == null) return null;

            // ConfigureAwait(false) lets the continuation run off the caller's synchronization
            // context, such as a UI thread.
            var firmInfo = await new CommunicationToDevice().QueryFirmwareInformationAsync(driverInfo, cancelToken).ConfigureAwait(false);

            var mode = isTestMode ? InspectMode.Test : InspectMode.Automatic;

            // The test flag only switches the inspect mode sent with the query; everything else in
            // the query is the same.
            return await new CommunicationToUpdateServer().QueryAsync(driverInfo, firmInfo, mode, cancelToken, isOdmModel).ConfigureAwait(false);
        }

        /// <summary>
        /// アップデートツールをダウンロードし、署名を確認して実行する。戻り値はツールの終了コード
        /// </summary>
        public async Task<string> DownloadAndRunFirmUpdateToolAsync(FirmBaseInformation firmBaseInfo, FirmUpdateInformation firmUpdateInfo, CancellationToken? cancelToken = null, Action<DownloadProgressData> downloadProgressAction = null, bool isOdmModel = false)
        {
            // Returns the local path of the downloaded file. HTTP errors and cancellation surface
            // here as exceptions.
            var toolPath = await new UpdateToolDownloader().DownloadAsync(firmUpdateInfo.DownloaderURL, downloadProgressAction, cancelToken).ConfigureAwait(false);

            // Runs between the download and the execution. A file that fails verification throws
            // SecurityException and is never started.
            if (!VerifyCheck.VerifyTrustCheck(toolPath))
            {
                throw new SecurityException("アップデートツールの署名を確認できない: " + toolPath);
            }

            // Blocks until the tool exits, and returns its exit code as a decimal string.
            return new FirmUpdateToolRunner(firmBaseInfo, firmUpdateInfo, isOdmModel).Run(toolPath, firmBaseInfo, firmUpdateInfo);
        }
    }
}
