/*
 * Decides which additional applications to offer and starts them. Every IsSpec method funnels into
 * IsSpecTargetAppli. Every Execute method pairs a [FilePath] key with a download URL from LinkInfo
 * and hands both to the private Execute. Data values are read through
 * LaunchCommon.GetConfigFileData, which builds a fresh config lookup on each call, so nothing is
 * cached between calls.
 */
using UiInfoLib;

namespace OptionalSoftwareLibrary
{
    /// <summary>
    /// The additional (viewer/OCR) software offered after the install. An application is offered
    /// when InstUI.ini [AdditionalSoft] lists it and the model's data sets [AdditionalSoft] name=1;
    /// executing it runs its installer ([FilePath] name) or, without one, opens its download page.
    /// </summary>
    public static class ViewerSoftware
    {
        public static bool IsSpecTargetAppli(UiSelectedParameter uiParam, string appliName)
        {
            // Both conditions must hold. The name must be in uiParam.addSoftware, and a null list
            // offers nothing. The data value must also be exactly "1"; an unset value reads as ""
            // and fails.
            return uiParam.addSoftware != null && uiParam.addSoftware.Contains(appliName)
                && LaunchCommon.GetConfigFileData(uiParam, "AdditionalSoft", appliName) == "1";
        }

        public static bool IsSpecPaperPort14(UiSelectedParameter uiParam)
        {
            return IsSpecTargetAppli(uiParam, "PaperPort14");
        }

        public static bool IsSpecPageManager9(UiSelectedParameter uiParam)
        {
            return IsSpecTargetAppli(uiParam, "PageManager9");
        }

        /// <summary>
        /// Unlike the two fixed checks, the caller supplies the name here, so any listed
        /// application can be tested through it.
        /// </summary>
        public static bool IsSpecAdminLight(UiSelectedParameter uiParam, string appliName)
        {
            return IsSpecTargetAppli(uiParam, appliName);
        }

        /// <summary>The OCR software of the model: OmniOCR, PageManagerUL or NoOCRSoft ([Model] OCRSoft).</summary>
        public static string GetOCRSoftName(UiSelectedParameter uiParam)
        {
            // Yields "" rather than null when the model's data has no OCRSoft value.
            return LaunchCommon.GetConfigFileData(uiParam, "Model", "OCRSoft");
        }

        public static bool ExecutePaperPort14(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "PaperPort14", SetupCommonLib.LinkInfo.GetPaperPort14BscUrl(uiParam));
        }

        public static bool ExecutePageManager9(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "PageManager9", SetupCommonLib.LinkInfo.GetPageManager9BscUrl(uiParam));
        }

        public static bool ExecuteBrAdminLight(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "BrAdminLight", SetupCommonLib.LinkInfo.GetBrAdminLightBscUrl(uiParam));
        }

        public static bool ExecuteFineReader11Pro(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "FineReader11Pro", SetupCommonLib.LinkInfo.GetFineReaderProUrl(uiParam));
        }

        public static bool ExecuteFineReader12Sprint(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "FineReader12Sprint", SetupCommonLib.LinkInfo.GetFineReaderSprintUrl(uiParam));
        }

        public static bool ExecutePDFTransformer(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "PDFTransformer", SetupCommonLib.LinkInfo.GetPDFTransformerUrl(uiParam));
        }

        public static bool ExecuteYMFilingEntry4(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "YMFilingEntry4", SetupCommonLib.LinkInfo.GetYMFilingEntryUrl(uiParam));
        }

        public static bool ExecutePowerPDF(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "PowerPDF", SetupCommonLib.LinkInfo.GetPowerPDFUrl(uiParam));
        }

        public static bool ExecuteBizCard6(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "BizCard6", SetupCommonLib.LinkInfo.GetBizCard6BscUrl(uiParam));
        }

        public static bool ExecuteImageFolio(UiSelectedParameter uiParam)
        {
            return Execute(uiParam, "ImageFolio", SetupCommonLib.LinkInfo.GetImageFolioBscUrl(uiParam));
        }

        /// <summary>
        /// Both routes end in a bool: true means either the installer or the download page was
        /// started.
        /// </summary>
        private static bool Execute(UiSelectedParameter uiParam, string appliName, string downloadUrl)
        {
            // An unset [FilePath] entry gives a null path, and a missing file fails the
            // File.Exists check. In either case AutoRunAsUser returns false and the download page
            // is tried instead. A launch exception is logged and also falls through to the page.
            if (LaunchCommon.AutoRunAsUser(LaunchCommon.GetModulePath(uiParam, appliName), string.Empty))
            {
                return true;
            }
            // When the LinkInfo call yields an empty URL, OpenUrl returns false, so the method
            // reports that neither route worked.
            return LaunchCommon.OpenUrl(downloadUrl);
        }
    }
}
