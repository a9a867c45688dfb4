/*
 * Top-level contract of the library, pairing an update check for a named device with downloading
 * and running the update tool. Both calls take a nullable cancellation token and an isOdmModel
 * flag, which default to null and false.
 */
using FirmwareUpdateCheckLib.UpdateTool.Download;
using FirmwareUpdateCheckLib.UpdateTool.Executor;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib
{
    public interface IFirmwareUpdateCheck
    {
        /// <summary>
        /// デバイス設定のプリンタードライバーを使用して通信し、SDKに問い合わせることでファームウェアの自動更新の要否をチェックする。
        /// </summary>
        /// <param name="sectionName">モデル名もしくはデバイス設定名</param>
        /// <param name="isOdmModel">ODMモデルか?</param>
        /// <param name="isDsModel">DSモデルか?</param>
        Task<FirmUpdateCheckResult> CheckFirmUpdateAsync(string sectionName, CancellationToken? cancelToken = null, bool isOdmModel = false, bool isDsModel = false, bool isTestMode = false);

        /// <summary>
        /// ファームウェアアップデートツールをダウンロードして実行する
        /// </summary>
        /// <returns>ツール実行の結果</returns>
        Task<string> DownloadAndRunFirmUpdateToolAsync(FirmBaseInformation firmBaseInfo, FirmUpdateInformation firmUpdateInfo, CancellationToken? cancelToken = null, Action<DownloadProgressData> downloadProgressAction = null, bool isOdmModel = false);

    }
}
