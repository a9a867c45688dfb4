/*
 * Checks for firmware and application updates by turning version information into XML requests,
 * posting them to one of three fixed server endpoints, and mapping the XML replies back into
 * update-information models. The per-firmware and per-application checks send one request per
 * version entry, awaiting each before the next. The list overloads run those per-item checks
 * concurrently with Task.WhenAll and wrap the resulting array in an UpdateCheckResult; an empty
 * list yields an empty array rather than an error. The update-tool check instead numbers every
 * firmware and application entry, packs them all into a single request, and builds both result
 * lists from that one response. Every server exchange writes its request and response XML to the
 * logger, and each endpoint's scheme and host can be redirected through the UpdateCheckServer
 * appSetting.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForFirmware;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;
using Norvirex.AppDevKit.UpdateCheck.ETC.Log;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.UpdateCheck
{
    /// <summary>
    /// ファームアップデートチェッカークラス
    /// </summary>
    public class UpdateChecker
    {
        /// <summary>
        /// アップデートチェックサーバのURL(for アップデートツール)
        /// </summary>
        private const string UpdateCheckServerURL_ForUpdateTool = @"https://firmverup.example/KNE_NOTICE_SSL/version.asmx/notice";

        /// <summary>
        /// アップデートチェックサーバのURL(for アップデートファイル・アプリケーション)
        /// </summary>
        private const string UpdateCheckServerURL_ForUpdateFile = @"https://firmverup.example/KNE_APP_UPDATE/app_update.asmx/fileUpdate";

        /// <summary>
        /// アップデートチェックサーバのURL(for アップデートファイル・ファームウェア)
        /// </summary>
        private const string UpdateCheckServerURL_ForFirmware = @"https://firmverup.example/kne_bh7_update_nt_ssl/ifax2.asmx/fileUpdate";

        /// <summary>
        /// 設定 UpdateCheckServer（呼び出し側の .config の appSettings）があれば、URLのスキームとホストをその値に置き換える
        /// </summary>
        private static string ServerURL(string url)
        {
            // The executable's configuration is opened on every call, so nothing is cached between
            // requests. When the UpdateCheckServer key is absent, the null-conditional yields null
            // and the built-in URL is used unchanged.
            var server = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["UpdateCheckServer"]?.Value;
            // Only the part before the path is replaced: the setting is joined to the built-in
            // URL's PathAndQuery. A trailing slash on the setting is trimmed because PathAndQuery
            // always starts with "/", so a value ending in "/" does not produce a doubled slash.
            // If the setting carries its own path segment, that segment ends up in front of the
            // built-in path. An empty setting counts as absent.
            return string.IsNullOrEmpty(server) ? url : server.TrimEnd('/') + new Uri(url).PathAndQuery;
        }

        /// <summary>
        /// ロガー
        /// </summary>
        private ILogger Logger { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UpdateChecker()
        {
            // Without an injected logger, request and response XML go to a DebugLogger.
            this.Logger = new DebugLogger();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger">ロガー</param>
        public UpdateChecker(ILogger logger)
        {
            // The logger may be null; every logging call in this class uses the null-conditional
            // operator, so a null logger silently disables XML logging instead of throwing.
            this.Logger = logger;
        }

        /// <summary>
        /// アップデータ情報チェック（ファームウェア）
        /// </summary>
        /// <param name="firmInfo">ファームウェア情報</param>
        /// <param name="osEnviroment">OS環境情報</param>
        /// <param name="prefixModelName">ファームウェアの更新対象機種の名称</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>ファームウェアアップデート情報</returns>
        public async Task<FirmwareUpdateInformation> CheckUpdatesForFirmwareAsnyc(
            FirmwareInformation firmInfo,
            IOSEnviroment osEnviroment,
            string prefixModelName = null,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null)
        {
            // アップデートチェック
            IEnumerable<KeyValuePair<FirmwareVersion, RequestInfoForFirmware>> RequestInfoForFirmareList
                = RequestInfoHelperForFirmare.ToRequestInfoForFirmware(
                    firmInfo: firmInfo,
                    os: osEnviroment,
                    prefixModelName: prefixModelName,
                    mode: mode);

            // Holds one entry per request produced by the helper above, keyed by the firmware
            // version that request was built for, and kept in the helper's enumeration order.
            List<KeyValuePair<FirmwareVersion, UpdateInformation>> UpdateInformationList
                = new List<KeyValuePair<FirmwareVersion, UpdateInformation>>();

            // Each version's request is awaited before the next is sent, so a single firmware's
            // versions are checked sequentially, and any exception from the server exchange ends
            // the method with no partial result. A null response, a missing FirmUpdateInfo, or any
            // VersionCheck other than UpdateExists all produce an empty UpdateInformation. Only
            // UpdateExists carries the download Path and LatestVersion. For example, with three
            // versions where only the second reports UpdateExists, the list holds empty, filled,
            // and empty entries in that order.
            foreach (KeyValuePair<FirmwareVersion, RequestInfoForFirmware> _RequestInfoForFirmare in RequestInfoForFirmareList)
            {
                // アップデートチェック サーバ通信
                ResponseInfoForFirmware responseInfo
                    = await this.CheckUpdatesForFirmwareAsnyc(
                             requestInfo: _RequestInfoForFirmare.Value,
                             proxy: proxy,
                             mode: mode,
                             token: token)
                         .ConfigureAwait(false);

                // アップデート情報チェック
                UpdateInformation UpdateInformationForFirmware
                    = (responseInfo?.FirmUpdateInfo?.VersionCheck != VersionCheckResult.UpdateExists)
                        ? new UpdateInformation()                                                                             // バージョンアップなし
                        : new UpdateInformation(responseInfo.FirmUpdateInfo.Path, responseInfo.FirmUpdateInfo.LatestVersion); // バージョンアップあり

                // リストに格納
                UpdateInformationList.Add(
                    new KeyValuePair<FirmwareVersion, UpdateInformation>(
                        key: _RequestInfoForFirmare.Key,
                        value: UpdateInformationForFirmware));
            }

            // ファームウェアアップデート情報
            FirmwareUpdateInformation firmUpInfo
                = new FirmwareUpdateInformation(
                    firmInfo: firmInfo,
                    infoList: UpdateInformationList);

            // 戻り値
            return firmUpInfo;
        }

        /// <summary>
        /// アップデート情報チェック（ファームウェア）
        /// </summary>
        /// <param name="firmList">ファームウェア情報リスト</param>
        /// <param name="osEnviroment">OS環境情報</param>
        /// <param name="prefixModelName">ファームウェアの更新対象機種の名称</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>ファームウェアアップデート情報</returns>
        public async Task<UpdateCheckResult> CheckUpdatesForFirmwareAsnyc(
            IEnumerable<FirmwareInformation> firmList,
            IOSEnviroment osEnviroment,
            string prefixModelName = null,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null)
        {
            // アップデートチェック サーバ通信
            FirmwareUpdateInformation[] firmUpInfos
                = await Task.WhenAll(
                    firmList.Select(
                        async firm
                            => await this.CheckUpdatesForFirmwareAsnyc(
                                    firmInfo: firm,
                                    osEnviroment: osEnviroment,
                                    prefixModelName: prefixModelName,
                                    proxy: proxy,
                                    mode: mode,
                                    token: token)
                            .ConfigureAwait(false)
                        ))
                    .ConfigureAwait(false);

            // 結果情報化
            UpdateCheckResult checkResult
                = new UpdateCheckResult(firmUpInfos);

            // 戻り値
            return checkResult;
        }

        /// <summary>
        /// アップデート情報チェック（アップデートツールで）
        /// </summary>
        /// <param name="firmwareInformationList">チェック対象ファームウェア情報リスト</param>
        /// <param name="applicationInformationList">チェック対象アプリケーション情報リスト</param>
        /// <param name="osEnviroment">OS環境情報</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>アップデートチェック結果</returns>
        public async Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(
           IEnumerable<FirmwareInformation> firmwareInformationList,
           IEnumerable<ApplicationsInformation> applicationInformationList,
           IOSEnviroment osEnviroment,
           IWebProxy proxy = null,
           InspectMode mode = InspectMode.Off,
           CancellationToken? token = null)
        {
            /* リストに（案内）番号を付与して、アップデート情報モデルから通信情報モデルに変換 */

            var firmwareInformationWithOrderNumber
                = firmwareInformationList?.ToFirmwareInformationWithOrderNumber()
                  ?? new List<FirmwareInformationWithOrderNumber>();

            // Null input lists, for firmware above and applications here, are replaced by empty
            // lists. This lets a caller that passes only firmware or only applications still send
            // the single combined request, and lets the later response mapping run over an empty
            // list instead of failing on null.
            var applicationInformationWithOrderNumber
                = applicationInformationList?.ToApplicationInformationWithOrderNumber()
                  ?? new List<ApplicationsInformationWithOrderNumber>();

            /* リクエスト情報の作成 */

            RequestInfo requestInfo
                = new RequestInfoForUpdateToolCreater().CreateRequestInfo(
                    firmwareInformationList: firmwareInformationWithOrderNumber,
                    applicationInformationList: applicationInformationWithOrderNumber,
                    osEnviroment: osEnviroment,
                    mode: mode);

            /* サーバ通信 */

            var requestInfoXml
                = requestInfo.ToXMLString();

            // The request is logged before sending, so it is recorded even when the send throws or
            // is cancelled.
            Logger?.WriteXML(
                xml: requestInfoXml,
                messageDirection: "Request");

            // Unlike the per-item overloads, every firmware and application entry travels in this
            // one request to the update-tool endpoint. A failure or cancellation here therefore
            // loses the result for all of them at once.
            var responseInfoXml
                = await new ServerCommunicator().SendAsync(
                    url: ServerURL(UpdateCheckServerURL_ForUpdateTool),
                    sendString: requestInfoXml,
                    proxy: proxy,
                    token: token)
                    .ConfigureAwait(false);

            // The raw response is logged before parsing, so a reply that ToResponseInfo cannot
            // handle is still available in the log.
            Logger?.WriteXML(
                xml: responseInfoXml,
                messageDirection: "Response");

            /* レスポンス情報の作成 */

            var responseInfo
                = responseInfoXml.ToResponseInfo();

            /* レスポンス情報の展開 */

            IEnumerable<FirmwareUpdateInformation> firmwareUpdateInformationList
                = firmwareInformationWithOrderNumber.ToUpdateInformation(responseInfo: responseInfo);

            // Both result lists are built from the same parsed response, each from its own
            // numbered list created at the start of this method. This is why the numbered lists,
            // not the caller's original lists, are carried through to this point.
            IEnumerable<ApplicationsUpdateInformation> applicationsUpdateInformationList
                = applicationInformationWithOrderNumber.ToUpdateInformation(responseInfo: responseInfo);

            // 戻り値
            return new UpdateCheckResult(firmwareUpdateInformationList, applicationsUpdateInformationList);
        }

        /// <summary>
        /// アップデート情報チェック（アップデートファイルで）
        /// </summary>
        /// <param name="applicationInformationList">アプリケーション情報リスト</param>
        /// <param name="osEnviroment">OS環境情報</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>アップデートチェック結果</returns>
        public async Task<UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(
            IEnumerable<ApplicationsInformation> applicationInformationList,
            IOSEnviroment osEnviroment,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null)
        {
            // アップデートチェック サーバ通信
            ApplicationsUpdateInformation[] applicationsUpdateInformations
                = await Task.WhenAll(
                    applicationInformationList.Select(
                        async apps
                            => await this.CheckUpdatesForUpdateFileAsnyc(
                                    applicationInformation: apps,
                                    osEnviroment: osEnviroment,
                                    proxy: proxy,
                                    mode: mode,
                                    token: token)
                            .ConfigureAwait(false)
                        ))
                    .ConfigureAwait(false);

            // 結果情報化
            UpdateCheckResult checkResult
                = new UpdateCheckResult(applicationsUpdateInformations);

            // 戻り値
            return checkResult;
        }

        /// <summary>
        /// アプリケーション情報のアップデート情報チェック（アップデートファイルで）
        /// </summary>
        /// <param name="applicationInformation">アプリケーション情報</param>
        /// <param name="osEnviroment">OS環境情報</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="mode">検査モード</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>アプリケーションアップデート情報</returns>
        public async Task<ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(
            ApplicationsInformation applicationInformation,
            IOSEnviroment osEnviroment,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null)
        {
            // アップデートチェック
            IEnumerable<KeyValuePair<ApplicationVersion, RequestInfoForAppliUpdateFile>> requestInfoForAppli
                = RequestInfoHelperForApplication.ToRequestInfoForAppliUpdateFile(
                    application: applicationInformation,
                    os: osEnviroment,
                    mode: mode);

            // Holds one entry per request produced by the helper above, keyed by the application
            // version that request targets, in the helper's enumeration order. The list overload
            // runs this method once per application concurrently.
            List<KeyValuePair<ApplicationVersion, UpdateInformation>> UpdateInformationList
                = new List<KeyValuePair<ApplicationVersion, UpdateInformation>>();

            // Versions of one application are checked one after another, each request awaited
            // before the next. Any exception aborts the method without a partial result. As with
            // firmware, only a response whose UpdateInfo.VersionCheck equals UpdateExists yields a
            // filled UpdateInformation with Path and LatestVersion. A null response, a null
            // UpdateInfo, or any other result gives an empty one.
            foreach (KeyValuePair<ApplicationVersion, RequestInfoForAppliUpdateFile> _requestInfoForAppli in requestInfoForAppli)
            {
                // アップデートチェック サーバ通信
                var responseInfo
                    = await this.CheckUpdatesForUpdateFileAsnyc(
                             requestInfo: _requestInfoForAppli.Value,
                             proxy: proxy,
                             mode: mode,
                             token: token)
                         .ConfigureAwait(false);

                // アップデート情報チェック
                UpdateInformation UpdateInformationForAppli
                    = (responseInfo?.UpdateInfo?.VersionCheck != VersionCheckResult.UpdateExists)
                        ? new UpdateInformation()
                        : new UpdateInformation(responseInfo.UpdateInfo.Path, responseInfo.UpdateInfo.LatestVersion);

                // リストに格納
                UpdateInformationList.Add(
                    new KeyValuePair<ApplicationVersion, UpdateInformation>(
                        key: _requestInfoForAppli.Key,
                        value: UpdateInformationForAppli));
            }

            // アプリケーションアップデート情報
            return new ApplicationsUpdateInformation(
                applicationsInformation: applicationInformation,
                infoList: UpdateInformationList);
        }

        /// <summary>
        /// ファイルをダウンロード
        /// </summary>
        /// <param name="url">ダウンロード先URL</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>ダウンロードファイルストリーム</returns>
        public Task<Stream> DownloadFileAsync(string url, IWebProxy proxy = null, CancellationToken? token = null)
            => new ServerCommunicator().DownloadAsync(url, proxy, token);

        /// <summary>
        /// ファイルをダウンロード
        /// </summary>
        /// <param name="url">ダウンロード先URL</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>ダウンロードファイルストリーム</returns>
        public Task<byte[]> DownloadFileAsyncByByteArray(string url, IWebProxy proxy = null, CancellationToken? token = null)
            => new ServerCommunicator().DownloadAsyncByByteArray(url, proxy, token);

        /// <summary>
        /// アップデートファイルのアップデートチェック処理
        /// </summary>
        /// <param name="requestInfo">リクエスト情報</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>レスポンス情報</returns>
        private async Task<ResponseInfoForAppliUpdateFile> CheckUpdatesForUpdateFileAsnyc(
            RequestInfoForAppliUpdateFile requestInfo,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null)
        {
            /* リクエストXMLの取得 */

            var requestInfoXml
                = requestInfo.ToXMLString();

            // The request XML is logged before the network call, so it appears in the log even if
            // sending fails.
            Logger?.WriteXML(
                xml: requestInfoXml,
                messageDirection: "Request");

            // Posts to the application update-file endpoint, which ServerURL may redirect. A new
            // ServerCommunicator is created for every request, so no communicator instance is
            // shared between the concurrent checks started by the list overload.
            var responseInfoXml
                = await new ServerCommunicator().SendAsync(
                        url: ServerURL(UpdateCheckServerURL_ForUpdateFile),
                        sendString: requestInfoXml,
                        proxy: proxy,
                        token: token)
                    .ConfigureAwait(false);

            // The response is logged as raw text before conversion, so a reply that does not parse
            // can still be inspected.
            Logger?.WriteXML(
                xml: responseInfoXml,
                messageDirection: "Response");

            /* レスポンス情報の作成 */

            var responseInfo
                = responseInfoXml.ToResponseInfoForAppliUpdateFile();

            // The parsed response is returned as is. The public caller treats a null result, or a
            // null UpdateInfo, as "no update".
            return responseInfo;
        }

        /// <summary>
        /// ファームウェアのアップデートチェック処理
        /// </summary>
        /// <param name="requestInfo">リクエスト情報</param>
        /// <param name="proxy">プロキシ</param>
        /// <param name="token">タスクキャンセルトークン</param>
        /// <returns>レスポンス情報</returns>
        private async Task<ResponseInfoForFirmware> CheckUpdatesForFirmwareAsnyc(
            RequestInfoForFirmware requestInfo,
            IWebProxy proxy = null,
            InspectMode mode = InspectMode.Off,
            CancellationToken? token = null)
        {
            /* XMLへの変換 */

            var requestInfoXml
                = requestInfo.ToXMLString();

            // Logged before sending, matching the order used for the other endpoints: request
            // first, then response.
            Logger?.WriteXML(
                xml: requestInfoXml,
                messageDirection: "Request");

            // Posts to the firmware endpoint, which ServerURL may redirect. Because the firmware
            // list overload runs per-firmware checks concurrently, several of these calls can be
            // in flight at once, each with its own ServerCommunicator.
            var responseInfoXml
                = await new ServerCommunicator().SendAsync(
                        url: ServerURL(UpdateCheckServerURL_ForFirmware),
                        sendString: requestInfoXml,
                        proxy: proxy,
                        token: token)
                    .ConfigureAwait(false);

            // The response XML is written to the log before ToResponseInfoForFirmware runs, so the
            // log keeps the server's reply even when parsing fails.
            Logger?.WriteXML(
                xml: responseInfoXml,
                messageDirection: "Response");

            /* レスポンス情報の作成 */

            var responseInfo
                = responseInfoXml.ToResponseInfoForFirmware();

            // Returned without checking its content. The public firmware overload maps a null
            // result, or a FirmUpdateInfo whose VersionCheck is not UpdateExists, to an empty
            // UpdateInformation.
            return responseInfo;
        }
    }
}
