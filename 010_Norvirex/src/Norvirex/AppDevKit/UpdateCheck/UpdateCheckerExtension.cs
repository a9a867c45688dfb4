/*
 * Wraps UpdateChecker's update-check and download calls in extension methods that fill in the
 * environment and proxy arguments the caller leaves out. Overloads that take an optional IWebProxy
 * add a new OSEnviroment, so the checker receives the running machine's locale and OS tag. They
 * pass the proxy through exactly as given, including null. Overloads without a proxy parameter
 * build one with WebProxyCreater.CreateDefault and pass it to the matching call that takes an
 * IWebProxy. The firmware checks and both downloads take the default proxy directly. Unless the
 * caller says otherwise, mode is InspectMode.ForceCheck and token is null, and each method returns
 * the checker's task as it is.
 */
namespace Norvirex.AppDevKit.UpdateCheck
{
    using Norvirex.AppDevKit.UpdateCheck.Communication;
    using Norvirex.AppDevKit.UpdateCheck.Communication.Proxy;
    using Norvirex.AppDevKit.UpdateCheck.Enviroment;
    using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
    using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// The firmware overloads accept a PrefixModelName, null by default, and forward it between the
    /// environment and the default proxy. The single-item firmware form yields a
    /// FirmwareUpdateInformation task, while the list form yields an UpdateCheckResult. The
    /// UpdateFile overloads split by input in the same way: a list gives UpdateCheckResult, and one
    /// ApplicationsInformation gives ApplicationsUpdateInformation. DownloadFileAsync returns a
    /// Stream and DownloadFileAsyncByByteArray returns a byte array, both fetched from the url
    /// through the default proxy. Each call to a default-proxy overload runs CreateDefault again,
    /// so it reads WebRequest.DefaultWebProxy at call time and sets that proxy's credentials.
    /// </summary>
    public static class UpdateCheckerExtension
    {
        /// <summary>
        ///  UpdateToolの最新情報を調べる
        /// </summary>
        public static Task<Models.UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(this UpdateChecker self, IEnumerable<FirmwareInformation> firmwareInformationList, IEnumerable<ApplicationsInformation> applicationInformationList, IWebProxy proxy = null, InspectMode mode = InspectMode.ForceCheck, CancellationToken? token = null)
            => self.CheckUpdatesForUpdateToolAsnyc(firmwareInformationList, applicationInformationList, new OSEnviroment(), proxy, mode, token);

        /// <summary>
        ///  UpdateToolの最新情報を調べる
        /// </summary>
        public static Task<Models.UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(this UpdateChecker self, IEnumerable<FirmwareInformation> firmwareInformationList, IEnumerable<ApplicationsInformation> applicationInformationList, InspectMode mode = InspectMode.ForceCheck, CancellationToken? token = null)
            => self.CheckUpdatesForUpdateToolAsnyc(firmwareInformationList, applicationInformationList, WebProxyCreater.CreateDefault(), mode, token);

        /// <summary>
        ///  UpdateFileの最新情報を調べる
        /// </summary>
        public static Task<Models.UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self, IEnumerable<ApplicationsInformation> applicationInformationList, IWebProxy proxy = null, InspectMode mode = InspectMode.ForceCheck, CancellationToken? token = null)
            => self.CheckUpdatesForUpdateFileAsnyc(applicationInformationList, new OSEnviroment(), proxy, mode, token);

        /// <summary>
        ///  UpdateFileの最新情報を調べる
        /// </summary>
        public static Task<Models.UpdateCheckResult> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self, IEnumerable<ApplicationsInformation> applicationInformationList, InspectMode mode = InspectMode.ForceCheck, CancellationToken? token = null)
            => self.CheckUpdatesForUpdateFileAsnyc(applicationInformationList, WebProxyCreater.CreateDefault(), mode, token);

        /// <summary>
        ///  UpdateFileの最新情報を調べる
        /// </summary>
        public static Task<Models.Applications.ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self, ApplicationsInformation applicationInformation, IWebProxy proxy = null, InspectMode mode = InspectMode.ForceCheck, CancellationToken? token = null)
            => self.CheckUpdatesForUpdateFileAsnyc(applicationInformation, new OSEnviroment(), proxy, mode, token);

        /// <summary>
        ///  UpdateFileの最新情報を調べる
        /// </summary>
        public static Task<Models.Applications.ApplicationsUpdateInformation> CheckUpdatesForUpdateFileAsnyc(this UpdateChecker self, ApplicationsInformation applicationInformation, InspectMode mode = InspectMode.ForceCheck, CancellationToken? token = null)
            => self.CheckUpdatesForUpdateFileAsnyc(applicationInformation, WebProxyCreater.CreateDefault(), mode, token);

 
        /// <summary>
        ///  Firmwareの最新情報を調べる
        /// </summary>
        public static Task<FirmwareUpdateInformation> CheckUpdatesForFirmwareAsnyc(this UpdateChecker self, FirmwareInformation firminfo, string PrefixModelName = null, InspectMode mode = InspectMode.ForceCheck, CancellationToken? token = null)
          => self.CheckUpdatesForFirmwareAsnyc(firminfo, new OSEnviroment(), PrefixModelName, WebProxyCreater.CreateDefault(), mode, token);

        /// <summary>
        ///  Firmwareの最新情報を調べる
        /// </summary>
        public static Task<Models.UpdateCheckResult> CheckUpdatesForFirmwareAsnyc(this UpdateChecker self, IEnumerable<FirmwareInformation> firminfo, string PrefixModelName = null, InspectMode mode = InspectMode.ForceCheck, CancellationToken? token = null)
          => self.CheckUpdatesForFirmwareAsnyc(firminfo, new OSEnviroment(), PrefixModelName, WebProxyCreater.CreateDefault(), mode, token);

        /// <summary>
        ///  ダウンロードを行う
        /// </summary>
        public static Task<Stream> DownloadFileAsync(this UpdateChecker self, string url, CancellationToken? token = null)
            => self.DownloadFileAsync(url, WebProxyCreater.CreateDefault(), token);

        /// <summary>
        ///  ダウンロードを行いbyte列で返す
        /// </summary>
        public static Task<byte[]> DownloadFileAsyncByByteArray(this UpdateChecker self, string url, CancellationToken? token = null)
            => self.DownloadFileAsyncByByteArray(url, WebProxyCreater.CreateDefault(), token);
    }
}
