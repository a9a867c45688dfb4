/*
 * Asks the update server, through the UpdateChecker library, whether a version newer than the
 * installed one is published. The request carries an application ID, the installed version, a
 * model ID chosen by the Windows major version, and the current culture's LCID. If the check
 * throws, the result is an empty new UpdateInformation and the exception is not passed on.
 */
using Norvirex.AppDevKit.UpdateCheck;
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Communication.Proxy;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Updater.Wpf.Model
{
    /// <summary>
    /// iSSW公開サーバーとの通信を担当するHttpServiceのラッパークラスです。
    /// </summary>
    public class UpdateServerAccessService
    {
        /// <summary>
        /// サーバにアクセスする際に使用するアプリケーションIDの文字列です。
        /// </summary>
        private const string serverAppID = "IPSW";

        private const string serverModelIDforBeforeWin10 = "IPSWV1";
        private const string serverModelIDforWin10orLater = "IPSWV2";

        /// <summary>
        /// 指定したバージョンよりも新しいバージョンが存在するか問い合わせます。
        /// </summary>
        /// <param name="installedVersion">現在インストールされているバージョン</param>
        /// <param name="mode">検査モード</param>
        /// <returns>更新情報</returns>
        public async static Task<UpdateInformation> CheckUpdateExists(string installedVersion, InspectMode mode = 0)
        {
            // WinのバージョンによってサーバURLが変更されるため動的作成に変更
            var id = new ApplicationVersion(serverAppID, installedVersion);
            // The LCID is written as four lowercase hexadecimal digits, so 1041 becomes 0411.
            var LCID = CultureInfo.CurrentCulture.LCID.ToString("x4");
            // A major version below 10 selects the V1 model ID, and 10 or later selects the V2
            // one.
            var serverModelID = (Environment.OSVersion.Version.Major < 10) ? serverModelIDforBeforeWin10 : serverModelIDforWin10orLater;
            
            var param = new ApplicationsInformation(serverModelID, "NotUsed", LCID, id);
            var checker = new UpdateChecker();
            ApplicationsUpdateInformation result = null;
            await Task.Run(async () =>
            {
                try
                {
                    // Runs on the thread pool with the default proxy; any exception is swallowed
                    // and leaves result null.
                    result = await checker.CheckUpdatesForUpdateFileAsnyc(param, new OSEnviroment(), WebProxyCreater.CreateDefault(), mode, null).ConfigureAwait(false);
                }
                catch
                {
                    result = null;
                }
            });
         
            // Only the first result is used; a null result or an empty list both give a default
            // UpdateInformation.
            var item = result != null && result.UpdateCheckResults.Count > 0 ? result.UpdateCheckResults[0].Value : new UpdateInformation();
            return item;
        }
    }
}
