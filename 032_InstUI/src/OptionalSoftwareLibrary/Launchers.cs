using UiInfoLib;
using static InstUI.SoftwareInstallLibrary.WebTracking;

namespace OptionalSoftwareLibrary
{
    // What the wizard starts when it closes after a completed install, and the completed page's buttons.

    /// <summary>The status monitor, when it was installed for the model.</summary>
    public static class LaunchStatusMonitor
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return LaunchCommon.RunInstalledFeature(uiParam, "StatusMonitor", "/AUTORUN")
                || LaunchCommon.RunInstalledFeature(uiParam, "StatusMonitorDS", "/AUTORUN");
        }
    }

    /// <summary>The model's [FilePath] Lot4File program, when the installer carries one.</summary>
    public static class LaunchLot4File
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return LaunchCommon.AutoRunAsUser(LaunchCommon.GetModulePath(uiParam, "Lot4File"), string.Empty);
        }
    }

    /// <summary>The help program, when it was installed for the model.</summary>
    public static class LaunchRendatixHelp
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return LaunchCommon.RunInstalledFeature(uiParam, "RendatixHelp", string.Empty);
        }
    }

    /// <summary>The diagnosis download page, when chosen on the launch settings page.</summary>
    public static class LaunchDiagnosisUrl
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return uiParam.RunDiagnosis && LaunchCommon.OpenUrl(SetupCommonLib.LinkInfo.GetDiagnosisURL(uiParam));
        }
    }

    /// <summary>The OmniJoin page, when chosen on the launch settings page.</summary>
    public static class LaunchOmniJoinLauncher
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return uiParam.RunOmnijoin && LaunchCommon.OpenUrl(SetupCommonLib.LinkInfo.GetOmnijoinUrl(uiParam));
        }
    }

    /// <summary>The installed firmware update tool of the support tools, for the model.</summary>
    public static class LaunchFirmUpdateCheck
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            if (!uiParam.IsFirmUpdateCheck() || uiParam.firmUpdateServiceResult.succeed)
            {
                // Nothing to check, or the update found during setup is run by the window itself.
                return false;
            }
            return LaunchCommon.RunInstalledFeature(uiParam, "BrSupportTools", "/FirmUpdate /ModelIFKey=\"" + uiParam.modelIFKey + "\"");
        }
    }

    /// <summary>The software update notification, when it was installed for the model.</summary>
    public static class LaunchSoftwareUpdateNotification
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return LaunchCommon.RunInstalledFeature(uiParam, "SoftwareUpdateNotification", string.Empty);
        }
    }

    /// <summary>The application information page of the model ([Url] AppinfoRedirect).</summary>
    public static class LaunchAppinfoRedirectUrl
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return LaunchCommon.OpenUrl(SetupCommonLib.LinkInfo.GetUrl(uiParam, "AppinfoRedirectUrl", AppParam.WIN_INASTALLER));
        }
    }

    /// <summary>The online registration page (completed page).</summary>
    public static class LaunchOnlineRegistration
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return LaunchCommon.OpenUrl(SetupCommonLib.LinkInfo.GetOnlineRegistrationUrl(uiParam, AppParam.WIN_INASTALLER));
        }
    }

    /// <summary>The photo print trial page (completed page), on the creative site.</summary>
    public static class LaunchTrialPhotoPrint
    {
        public static bool IsSpec(UiSelectedParameter uiParam)
        {
            return !string.IsNullOrEmpty(SetupCommonLib.LinkInfo.GetCreativeCenterUrl(uiParam, AppParam.WIN_INASTALLER));
        }

        public static bool Run(UiSelectedParameter uiParam)
        {
            string url = SetupCommonLib.LinkInfo.GetCreativeCenterUrl(uiParam, AppParam.WIN_INASTALLER);
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            string model = uiParam.deviceInfo == null || uiParam.deviceInfo.modelName == null ? string.Empty : System.Uri.EscapeDataString(uiParam.deviceInfo.modelName);
            return LaunchCommon.OpenUrl(string.Format(url, "installer", model, uiParam.deviceInfo == null ? string.Empty : uiParam.deviceInfo.serialNumber));
        }
    }

    /// <summary>The user's guide download page (completed page).</summary>
    public static class LaunchUserGuideDownloadPage
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            return LaunchCommon.OpenUrl(SetupCommonLib.LinkInfo.GetUserGuideOnInstallUrl(uiParam));
        }
    }
}
