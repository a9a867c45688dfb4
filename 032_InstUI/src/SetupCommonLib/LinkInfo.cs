/*
 * Looks up the model's web links by key in the "Url" section of the data files chosen in the
 * wizard, and can pass each link through the web-tracking builder with an application parameter.
 * Every named getter is a one-line wrapper over GetUrl with a fixed key, and each key already ends
 * in "Url", so it must match the data file exactly. Most getters pass no application parameter and
 * return the stored link unchanged. Three take the parameter from their caller, and two always
 * pass WebTracking.AppParam.WIN_INASTALLER.
 */
using InstUI.SoftwareInstallLibrary;
using OptionalSoftwareLibrary;
using UiInfoLib;

namespace SetupCommonLib
{
    /// <summary>
    /// The web links of the model, from the [Url] section of the data files chosen in the wizard
    /// (key "&lt;Name&gt;Url"). A link that is not set gives null. Links shown or opened from an
    /// application go through WebTracking with that application's parameter.
    /// </summary>
    public static class LinkInfo
    {
        public static string GetUrl(UiSelectedParameter uiParam, string key, string appParam = null)
        {
            // The section is always "Url"; the key is used exactly as the caller passes it, with
            // nothing added.
            string url = LaunchCommon.GetConfigFileData(uiParam, "Url", key);
            // A null value and an empty string are treated alike, so callers only need to test the
            // result for null.
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            // With appParam null or "", the stored link comes back as it is; otherwise it goes to
            // WebTrackingParam with the default parameter names "prod" and "serial".
            return string.IsNullOrEmpty(appParam) ? url : WebTrackingParam(url, appParam);
        }

        /// <summary>
        /// The default names "prod" and "serial" are passed unchanged, together with the URL and
        /// appParam, to the instance returned by WebTracking.GetInstance().
        /// </summary>
        public static string WebTrackingParam(string url, string appParam, string prodParamName = "prod", string serialParamName = "serial")
        {
            return WebTracking.GetInstance().GetWebTrackingURL(url, appParam, prodParamName, serialParamName);
        }

        /// <summary>
        /// These three getters take appParam from the calling application; if it is null or empty,
        /// the untracked link is returned.
        /// </summary>
        public static string GetCreativeCenterUrl(UiSelectedParameter uiParam, string appParam) { return GetUrl(uiParam, "CreativeCenterUrl", appParam); }
        public static string GetCutPrintGuideUrl(UiSelectedParameter uiParam, string appParam) { return GetUrl(uiParam, "CutPrintGuideUrl", appParam); }
        public static string GetOnlineRegistrationUrl(UiSelectedParameter uiParam, string appParam) { return GetUrl(uiParam, "OnlineRegistrationUrl", appParam); }
        /// <summary>
        /// From here on, getters pass no appParam and return the stored link unchanged, unless
        /// noted below.
        /// </summary>
        public static string GetRendatixOnlineUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "RendatixOnlineUrl"); }
        public static string GetSpecialSiteUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "SpecialSiteUrl"); }
        public static string GetiPSUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "iPSUrl"); }
        public static string GetBrAdminProBscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "BrAdminProBscUrl"); }
        public static string GetBrAdminLightBscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "BrAdminLightBscUrl"); }
        public static string GetDdwBscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "DdwBscUrl"); }
        public static string GetWebConnectUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "WebConnectUrl"); }
        public static string GetOmnijoinUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "OmnijoinUrl"); }
        public static string GetRendatixAppsUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "RendatixAppsUrl"); }
        public static string GetPCSoftDownloadUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "PCSoftDownloadUrl"); }
        public static string GetPaperPort14BscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "PaperPort14BscUrl"); }
        public static string GetPageManager9BscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "PageManager9BscUrl"); }
        public static string GetHomepagePrint2BscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "HomepagePrint2BscUrl"); }
        public static string GetBSandWbBscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "BSandWbBscUrl"); }
        public static string GetImageFolioBscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "ImageFolioBscUrl"); }
        public static string GetIsisDriverBscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "IsisDriverBscUrl"); }
        public static string GetBizCard6BscUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "BizCard6BscUrl"); }
        public static string GetFineReaderProUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "FineReaderProUrl"); }
        public static string GetFineReaderSprintUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "FineReaderSprintUrl"); }
        public static string GetPDFTransformerUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "PDFTransformerUrl"); }
        public static string GetYMFilingEntryUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "YMFilingEntryUrl"); }
        public static string GetPowerPDFUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "PowerPDFUrl"); }
        public static string GetUserGuideOnLauncherUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "UserGuideOnLauncherUrl"); }
        /// <summary>
        /// A fixed installer parameter is passed, so whenever this link is set it always comes back
        /// through web tracking.
        /// </summary>
        public static string GetUserGuideOnInstallUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "UserGuideOnInstallUrl", WebTracking.AppParam.WIN_INASTALLER); }
        public static string GetDiagnosisURL(UiSelectedParameter uiParam) { return GetUrl(uiParam, "DiagnosisUrl"); }
        /// <summary>
        /// Like the user guide link on install, this one is always tracked with WIN_INASTALLER when
        /// set.
        /// </summary>
        public static string GetDeviceSearchLinkUrl(UiSelectedParameter uiParam) { return GetUrl(uiParam, "DeviceSearchLinkUrl", WebTracking.AppParam.WIN_INASTALLER); }
    }
}
