/*
 * Checks a model for firmware updates, downloads the update tool for the first entry that reports
 * one, and runs that tool once VerifyCheck.VerifyTrustCheck accepts the file.
 * DownloadFirmUpdateTool packs the check result, the chosen update entry and the downloaded path
 * into a ServiceReturn. Its baseInformation, updateInformation and toolPath fields are the inputs
 * RunFirmUpdateTool takes, so the two methods are called in that order. Exceptions from the check,
 * download and run steps are caught and handed back as values rather than thrown.
 */
using FirmwareUpdateCheckLib;
using FirmwareUpdateCheckLib.UpdateTool;
using FirmwareUpdateCheckLib.UpdateTool.Download;
using SetupCommonLib;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace FirmUpdateCheck.FirmUpdate
{
    /// <summary>
    /// Result of DownloadFirmUpdateTool; on failure only e is set, and e is null when the check
    /// succeeded but found no update.
    /// </summary>
    public class ServiceReturn
    {
        /// <summary>
        /// True only when the downloaded tool file exists on disk.
        /// </summary>
        public bool succeed;

        public FirmBaseInformation baseInformation;

        public FirmUpdateInformation updateInformation;

        public string toolPath;

        public Exception e;
    }

    public class FirmUpdateService
    {
        public async Task<ServiceReturn> DownloadFirmUpdateTool(string modelIFKey, CancellationToken? cancellationToken = null, bool isODM = false, bool isDSModel = false)
        {
            var serviceReturn = new ServiceReturn();

            FirmUpdateCheckResult checkResult = null;
            // The check's exception is kept rather than rethrown so it can be returned in
            // serviceReturn.e.
            Exception exceptionFirmUpdateCheck = null;

            try
            {
                checkResult = await new FirmwareUpdateCheck()
                    .CheckFirmUpdateAsync(modelIFKey, cancellationToken, isODM, isDSModel)
                    .ConfigureAwait(false);
            }
            catch (Exception e)
            {
                exceptionFirmUpdateCheck = e;
            }

            // Null when the check threw or no entry reports an update; the method then falls
            // through with succeed left false.
            var first = checkResult?.FirmUpdatedInfoList.FirstOrDefault(e => e.IsExistUpdate);

            if (first != null)
            {
                string downloadedFilePath = null;

                var downloader = new UpdateToolDownloader();
                Exception DownloadAsyncException = null;

                try
                {
                    // The progress callback is empty, so download progress is ignored.
                    downloadedFilePath = await downloader.DownloadAsync(first.DownloaderURL, d => { }, cancellationToken)
                        .ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    DownloadAsyncException = e;
                }

                // File.Exists returns false for a null path, so a download that threw (path never
                // assigned) takes the failure branch.
                if (System.IO.File.Exists(downloadedFilePath))
                {
                    serviceReturn.succeed = true;
                    serviceReturn.baseInformation = checkResult.FirmBaseInfo;
                    serviceReturn.updateInformation = first;
                    serviceReturn.toolPath = downloadedFilePath;
                    serviceReturn.e = DownloadAsyncException;
                    return serviceReturn;
                }

                // Only reached after a successful check, so the download's exception becomes the
                // one returned.
                exceptionFirmUpdateCheck = DownloadAsyncException;
                downloadedFilePath = null;
            }

            serviceReturn.e = exceptionFirmUpdateCheck;
            return serviceReturn;
        }

        /// <summary>
        /// ファームアップデート実行処理
        /// </summary>
        /// <param name="firmUpdateToolPath"></param>
        /// <param name="baseInformation"></param>
        /// <param name="updateInformation"></param>
        /// <returns>
        ///  true  : 正常
        ///  false : 異常(取得失敗)
        /// </returns>
        public Tuple<bool, Exception> RunFirmUpdateTool(string firmUpdateToolPath, FirmBaseInformation baseInformation, FirmUpdateInformation updateInformation, bool isODM = false)
        {
            // Default result when the trust check rejects the file: (false, null), as distinct
            // from (false, exception) when something threw.
            var result = Tuple.Create(false, (Exception)null);

            try
            {
                if (VerifyCheck.VerifyTrustCheck(firmUpdateToolPath))
                {
                    //状態の格納
                    var firmUpdateToolRunner = new FirmUpdateToolRunner(baseInformation, updateInformation, isODM);
                    //FirmUpdateToolの実行
                    firmUpdateToolRunner.Run(firmUpdateToolPath, baseInformation, updateInformation);

                    result = Tuple.Create(true, (Exception)null);
                }                
            }
            catch (Exception e)
            {
                result = Tuple.Create(false, e);
            }

            return result;
        }

    }
}
