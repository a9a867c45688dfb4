/*
 * Checks for firmware and application updates by turning the inputs into request XML, posting it
 * to one of two server endpoints and converting the XML reply into result objects; it can also
 * download any URL as a stream or a byte array. The update-tool path sends all firmware and
 * applications in one request and merges that single reply back into the numbered input lists. The
 * update-file path starts one task per application, and each task sends one request per version in
 * turn and collects a result per version. Each exchange uses a newly created ServerCommunicator,
 * and both request and reply XML go to the logger when one is set. The logger is the only state,
 * and it is fixed at construction.
 */
using Rendatix.AppDevKit.UpdateCheck.Communication;
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.Common;
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication;
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool;
using Rendatix.AppDevKit.UpdateCheck.Enviroment;
using Rendatix.AppDevKit.UpdateCheck.ETC.Log;
using Rendatix.AppDevKit.UpdateCheck.Models;
using Rendatix.AppDevKit.UpdateCheck.Models.Applications;
using Rendatix.AppDevKit.UpdateCheck.Models.Devices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.UpdateCheck
{
    /// <summary>
    /// アップデートチェッカークラス
    /// </summary>
    public class UpdateChecker
    {
        ///////////////////////////////////////////////
        // 定数
        ///////////////////////////////////////////////

        /// <summary>
        /// アップデートチェック用のサーバURL
        /// </summary>
        private const string UpdateCheckServerURL_ForUpdateTool =
            "https://update-server.example/KNE_NOTICE_SSL/version.asmx/notice";

        /// <summary>
        /// アップデートファイルチェック用のサーバURL
        /// </summary>
        private const string UpdateCheckServerURL_ForUpdateFile =
            "https://update-server.example/KNE_APP_UPDATE/app_update.asmx/fileUpdate";

        ///////////////////////////////////////////////
        // プロパティ
        ///////////////////////////////////////////////

        /// <summary>
        /// ロガークラス
        /// </summary>
        private ILogger Logger { get; }

        ///////////////////////////////////////////////
        // メソッド
        ///////////////////////////////////////////////

        /// <summary>
        /// アップデートチェッカーの为に使われるコンストラクタ
        /// </summary>
        public UpdateChecker()
        {
            // With no logger supplied, DebugLogger is used, so request and response XML are still
            // written somewhere by default.
            Logger = new DebugLogger();
        }

        /// <summary>
        /// アップデートチェッカーの为に使われるコンストラクタ
        /// </summary>
        /// <param name="logger">ロガー</param>
        public UpdateChecker(ILogger logger)
        {
            // A null logger is accepted: every logging call uses the null-conditional operator, so
            // passing null just turns logging off.
            Logger = logger;
        }

        /// <summary>
        /// アップデートツールの為、ネットワーク上のアップデートツール専用サーバにアップデートしているかをチェックする
        /// </summary>
        /// <param name="firmwareInformationList">アップデートチェック対象ファームウェア情報</param>
        /// <param name="applicationInformationList">アップデートチェック対象アプリケーション情報</param>
        /// <param name="osEnviroment">OS環境情報</param>
        /// <param name="proxy">プロキシ（null可）</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">キャンセルトークン（null可）</param>
        /// <returns>アップデートチェック結果情報</returns>
        public async Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(IEnumerable<FirmwareInformation> firmwareInformationList,
                                                    IEnumerable<ApplicationsInformation> applicationInformationList,
                                                    IOSEnviroment osEnviroment,
                                                    IWebProxy proxy = null,
                                                    InspectMode mode = InspectMode.Off,
                                                    CancellationToken? token = null)
        {
            // 1. リクエストXML情報の作成処理
            var fwInfoListWithNo = firmwareInformationList?.ToFirmwareInformationWithOrderNumber() ?? new List<FirmwareInformationWithOrderNumber>();
            // A null input list becomes an empty list, so the request is still built and sent. The
            // numbered lists, not the caller's originals, are later merged with the response.
            var appInfoListWithNo = applicationInformationList?.ToApplicationInformationWithOrderNumber() ?? new List<ApplicationsInformationWithOrderNumber>();

            // osEnviroment and mode are not checked here; they are handed straight to the request
            // creator.
            var requestInfo = new RequestInfoForUpdateToolCreater().CreateRequestInfo(fwInfoListWithNo, appInfoListWithNo, osEnviroment, mode);

            // 1. リクエストXML情報を文字列に変換する
            var request = requestInfo.ToXMLString();
            Logger?.WriteXML(request, $"Request");

            // 2. 送信を行う
            string response = null;
            // There is no try/catch, so send failures and cancellation reach the caller as
            // exceptions. A null token is passed on as it is.
            response = await new ServerCommunicator()
                                .SendAsync(UpdateCheckServerURL_ForUpdateTool,
                                            request,
                                            proxy,
                                            token);

            // The raw reply is logged before parsing, so it is on record even when ToResponseInfo
            // throws.
            Logger?.WriteXML(response, $"Response");
            // The reply is parsed once, and this single object feeds both the firmware merge and
            // the application merge below.
            var responseInfo = response.ToResponseInfo();

            // 3. リクエスト情報とレスポンス情報のマージ、評価を行う
            var firmUpdateInformationList = fwInfoListWithNo.ToUpdateInformation(responseInfo);
            // Firmware and applications are matched against the same responseInfo, because one
            // server call answered for both lists.
            var appUpdateInformationList = appInfoListWithNo.ToUpdateInformation(responseInfo);

            // Firmware and application results are wrapped together, so the caller receives both
            // from one call.
            var result = new UpdateCheckResult(firmUpdateInformationList, appUpdateInformationList);

            return result;
        }

        /// <summary>
        /// アップデートファイル機能の為、https通信を使用して更新ファイルのURLを参照する
        /// </summary>
        /// <param name="applicationInformationList">アップデートチェック対象アプリケーション情報</param>
        /// <param name="osEnviroment">OS環境情報</param>
        /// <param name="proxy">プロキシ（null可）</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">キャンセルトークン（null可）</param>
        /// <returns>アップデートチェック結果情報</returns>
        public async Task<UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(IEnumerable<ApplicationsInformation> applicationInformationList,
                                        IOSEnviroment osEnviroment,
                                        IWebProxy proxy = null,
                                        InspectMode mode = InspectMode.Off,
                                        CancellationToken? token = null)
        {
            // アプリケーション分のタスクをすべて実行する
            var result = await Task.WhenAll(applicationInformationList.Select(
                            a => this.CheckUpdatesForUpdateFileAsnyc(a,
                                                                    osEnviroment,
                                                                    proxy,
                                                                    mode,
                                                                    token)));
            // Task.WhenAll keeps the result order the same as the input order, so result i belongs
            // to application i. Requests for different applications run at the same time. If any
            // task throws, this await rethrows and no partial result is returned.
            return new UpdateCheckResult(result);
        }

        /// <summary>
        /// アップデートファイル機能の為、https通信を使用して更新ファイルのURLを参照する
        /// </summary>
        /// <param name="applicationInformation">アップデートチェック対象アプリケーション情報</param>
        /// <param name="osEnviroment">OS環境情報</param>
        /// <param name="proxy">プロキシ（null可）</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">キャンセルトークン（null可）</param>
        /// <returns>アップデートチェック結果情報</returns>
        public async Task<ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(ApplicationsInformation applicationInformation,
                                        IOSEnviroment osEnviroment,
                                        IWebProxy proxy = null,
                                        InspectMode mode = InspectMode.Off,
                                        CancellationToken? token = null)
        {
             // Expands one application into pairs of version and request. Each pair costs one
             // server round trip below.
             var reqInfoList = applicationInformation.ToRequestInfoForAppliUpdateFile(osEnviroment, mode);

            // 結果リストの作成
            var results = new List<KeyValuePair<ApplicationVersion, UpdateInformation>>();

            // 各バージョンのチェックを行う
            foreach (var line in reqInfoList)
            {
                // Each version is awaited inside the loop, so versions of one application are
                // checked one after another. An exception stops the remaining versions and the
                // whole call.
                var response = await CheckUpdatesForUpdateFileAsnyc(line.Value, proxy, mode, token);

                // 更新ファイルあり
                var info = (response?.UpdateInfo?.VersionCheck == VersionCheckResult.UpdateExists) ?
                             new UpdateInformation(response.UpdateInfo.Path, response.UpdateInfo.LatestVersion) :
                             new UpdateInformation();

                // A version keeps its entry even without an update. A null response, a null
                // UpdateInfo or any other VersionCheck value gives the empty UpdateInformation.
                // Example: three versions where only the second reports UpdateExists give three
                // entries, and only the second carries a path and latest version.
                results.Add(new KeyValuePair<ApplicationVersion, UpdateInformation>(line.Key, info));
            }

            // The original application information is paired with the per-version results, so the
            // caller can tell which application they describe.
            return new ApplicationsUpdateInformation(applicationInformation, results);
        }

        /// <summary>
        /// アップデートファイル機能の為、https通信を使用して更新ファイルのURLを参照する
        /// </summary>
        /// <param name="requestInfo">リクエスト情報</param>
        /// <param name="proxy">プロキシ（null可）</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">キャンセルトークン（null可）</param>
        /// <returns>アップデートチェック結果情報</returns>
        private async Task<ResponseInfoForAppliUpdateFile> CheckUpdatesForUpdateFileAsnyc(RequestInfoForAppliUpdateFile requestInfo,
                                        IWebProxy proxy = null,
                                        InspectMode mode = InspectMode.Off,
                                        CancellationToken? token = null)
        {
            // 1. リクエストXML情報を文字列に変換する
            var request = requestInfo.ToXMLString();
            // The request is logged before sending, so it is on record even if the send fails.
            Logger?.WriteXML(request, $"Request");

            // 2. 送信を行う
            string response = null;
            // Same flow as the update-tool call, but sent to the update-file endpoint. Each call
            // creates its own ServerCommunicator, so concurrent application tasks share no
            // communicator.
            response = await new ServerCommunicator()
                                .SendAsync(UpdateCheckServerURL_ForUpdateFile,
                                            request,
                                            proxy,
                                            token);
            
            // Logged before conversion, so an unparsable reply can still be inspected.
            Logger?.WriteXML(response, $"Response");

            // 3. レスポンス情報に変換する
            var responseInfo = response.ToResponseInfoForAppliUpdateFile();

            // The parsed response goes back to the per-application loop, which reads only its
            // UpdateInfo.
            return responseInfo;
        }

        /// <summary>
        /// URLに対応するデータをファイルに落とす（datファイルなどに使用可能）
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="proxy">proxy</param>
        /// <param name="token">token</param>
        /// <returns>ダウンロードデータストリーム</returns>
        public async Task<Stream> DownloadFileAsync(string url, IWebProxy proxy = null, CancellationToken? token = null)
        {
            // Hands back whatever stream ServerCommunicator.DownloadAsync yields. No update check
            // or logging takes place here.
            return await new ServerCommunicator().DownloadAsync(url, proxy, token);
        }

        /// <summary>
        /// URLに対応するデータをbyte型の配列で返す（datファイルなどに使用可能）
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="proxy">proxy</param>
        /// <param name="token">token</param>
        /// <returns>ダウンロードデータのbyte型の配列</returns>
        public async Task<byte[]> DownloadFileAsyncByByteArray(string url, IWebProxy proxy = null, CancellationToken? token = null)
        {
            // Same download as DownloadFileAsync, but the data comes back as a byte array, through
            // DownloadAsyncByByteArray.
            return await new ServerCommunicator().DownloadAsyncByByteArray(url, proxy, token);
        }
    }
}
