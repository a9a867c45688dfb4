/*
 * Adds Windows overloads to UpdateChecker that supply what its core update checks and downloads
 * need from the platform. Overloads that take a proxy build a new WinOSEnviroment on each call and
 * forward it with the lists, proxy, mode and token unchanged, so locale and OS version are read at
 * call time. Overloads without a proxy get one from WebProxyCreater.CreateDefault and forward that
 * instead, so callers can skip proxy setup. Nothing is stored between calls; each method awaits
 * one forwarded call and returns its result.
 */
using Rendatix.AppDevKit.UpdateCheck.Communication;
using Rendatix.AppDevKit.UpdateCheck.Enviroment;
using Rendatix.AppDevKit.UpdateCheck.Models;
using Rendatix.AppDevKit.UpdateCheck.Models.Applications;
using Rendatix.AppDevKit.UpdateCheck.Models.Devices;
using Rendatix.AppDevKit.UpdateCheck.WPF.Communication.Proxy;
using Rendatix.AppDevKit.UpdateCheck.WPF.Enviroment;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.UpdateCheck.WPF
{
    /// <summary>
    /// Static and stateless; every member extends UpdateChecker and returns the awaited result of a
    /// single forwarded call.
    /// </summary>
    public static class UpdateCheckerExtension
    {
        /// <summary>
        /// アップデートツールの一括アップデート用のアップデート確認
        /// </summary>
        /// <param name="self">拡張UpdateChecker</param>
        /// <param name="firmwareInformationList">ファームウェア情報</param>
        /// <param name="applicationInformationList">アプリケーション情報</param>
        /// <param name="proxy">プロキシ通信</param>
        /// <param name="mode">確認対象</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>アップデートの結果</returns>
        public static async Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(this UpdateChecker self, IEnumerable<FirmwareInformation> firmwareInformationList, IEnumerable<ApplicationsInformation> applicationInformationList, IWebProxy proxy = null, InspectMode mode = InspectMode.Both, CancellationToken? token = null)
        {
            // A fresh WinOSEnviroment supplies locale and OS version. The proxy may be null here
            // and is passed on as given, along with mode (default Both) and the token.
            return await self.CheckUpdatesForUpdateToolAsnyc(firmwareInformationList, applicationInformationList, new WinOSEnviroment(), proxy, mode, token);
        }

        /// <summary>
        /// アップデートツールの一括アップデート用のアップデート確認(既定のプロキシ設定を使用・お勧めしません)
        /// </summary>
        /// <param name="self">拡張UpdateChecker</param>
        /// <param name="firmwareInformationList">ファームウェア情報</param>
        /// <param name="applicationInformationList">アプリケーション情報</param>
        /// <param name="mode">確認対象</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>アップデートの結果</returns>
        public static async Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(this UpdateChecker self, IEnumerable<FirmwareInformation> firmwareInformationList, IEnumerable<ApplicationsInformation> applicationInformationList, InspectMode mode = InspectMode.Both, CancellationToken? token = null)
        {
            // Differs from the overload above only in where the proxy comes from: the system
            // default proxy with the user's network credentials attached. The lists, mode and
            // token go on as given.
            return await self.CheckUpdatesForUpdateToolAsnyc(firmwareInformationList, applicationInformationList, WebProxyCreater.CreateDefault(), mode, token);
        }

        /// <summary>
        /// P-touch Editのアップデート確認
        /// </summary>
        /// <param name="self">拡張UpdateChecker</param>
        /// <param name="applicationInformationList">アプリケーション情報</param>
        /// <param name="proxy">プロキシ通信</param>
        /// <param name="mode">確認対象</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>アップデートの結果</returns>
        public static async Task<UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self, IEnumerable<ApplicationsInformation> applicationInformationList, IWebProxy proxy = null, InspectMode mode = InspectMode.Both, CancellationToken? token = null)
        {
            // Same forwarding as the update-tool check, but without firmware: only the application
            // list, a new WinOSEnviroment, the proxy, mode and token are passed on.
            return await self.CheckUpdatesForUpdateFileAsnyc(applicationInformationList, new WinOSEnviroment(), proxy, mode, token);
        }

        /// <summary>
        /// P-touch Editのアップデート確認(既定のプロキシ設定を使用・お勧めしません)
        /// </summary>
        /// <param name="self">拡張UpdateChecker</param>
        /// <param name="applicationInformationList">アプリケーション情報</param>
        /// <param name="mode">確認対象</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>アップデートの結果</returns>
        public static async Task<UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self, IEnumerable<ApplicationsInformation> applicationInformationList, InspectMode mode = InspectMode.Both, CancellationToken? token = null)
        {
            // A default proxy is created on every call. This overload's third parameter is an
            // InspectMode, so the IWebProxy argument cannot bind back to it, and the call goes to
            // a proxy-taking overload rather than recursing.
            return await self.CheckUpdatesForUpdateFileAsnyc(applicationInformationList, WebProxyCreater.CreateDefault(), mode, token);
        }

        /// <summary>
        /// P-touch Editのアップデート確認
        /// </summary>
        /// <param name="self">拡張UpdateChecker</param>
        /// <param name="applicationInformation">アプリケーション情報</param>
        /// <param name="proxy">プロキシ通信</param>
        /// <param name="mode">確認対象</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>アップデートの結果</returns>
        public static async Task<ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self, ApplicationsInformation applicationInformation, IWebProxy proxy = null, InspectMode mode = InspectMode.Both, CancellationToken? token = null)
        {
            // Single-application variant: it returns one ApplicationsUpdateInformation instead of
            // an UpdateCheckResult for a whole list.
            return await self.CheckUpdatesForUpdateFileAsnyc(applicationInformation, new WinOSEnviroment(), proxy, mode, token);
        }

        /// <summary>
        /// P-touch Editのアップデート確認
        /// </summary>
        /// <param name="self">拡張UpdateChecker</param>
        /// <param name="applicationInformation">アプリケーション情報</param>
        /// <param name="mode">確認対象</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>アップデートの結果</returns>
        public static async Task<ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self, ApplicationsInformation applicationInformation, InspectMode mode = InspectMode.Both, CancellationToken? token = null)
        {
            // As with the list form, the default proxy fills the proxy slot, so callers pass only
            // the application, mode and token.
            return await self.CheckUpdatesForUpdateFileAsnyc(applicationInformation, WebProxyCreater.CreateDefault(), mode, token);
        }

        /// <summary>
        /// ファイルのダウンロードを行います。URLが正しくない場合はnullが含まれます
        /// </summary>
        /// <param name="self">拡張UpdateChecker</param>
        /// <param name="url">ダウンロードするファイルのURL</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>ファイルのStream</returns>
        public static async Task<Stream> DownloadFileAsync(this UpdateChecker self, string url, CancellationToken? token = null)
        {
            // The Stream comes straight from the proxy-taking download. Per its summary it can be
            // null for a bad URL, so callers must check it before reading.
            return await self.DownloadFileAsync(url, WebProxyCreater.CreateDefault(), token);
        }

        /// <summary>
        /// ファイルのダウンロードを行います。URLが正しくない場合はnullが含まれます
        /// </summary>
        /// <param name="self">拡張UpdateChecker</param>
        /// <param name="url">ダウンロードするファイルのURL</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>ファイルのバイト配列</returns>
        public static async Task<byte[]> DownloadFileAsyncByByteArray(this UpdateChecker self, string url, CancellationToken? token = null)
        {
            // Byte-array form of the download: the same URL and token with the default proxy, and
            // the result is handed back unchanged.
            return await self.DownloadFileAsyncByByteArray(url, WebProxyCreater.CreateDefault(), token);
        }
    }
}
