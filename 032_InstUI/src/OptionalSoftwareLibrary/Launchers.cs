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
            return LaunchCommon.RunInstalledFeature(uiParam, "StatusMonitor", string.Empty)
                || LaunchCommon.RunInstalledFeature(uiParam, "StatusMonitorDS", string.Empty);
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

    /// <summary>
    /// The firmware update check through 030 at finish, for a model that checks firmware when setup's own check
    /// (at the machine-dependent settings, made only with a printer queue or for a scanner) found no tool to run:
    /// the model is checked now and a downloaded update tool is run. The window runs a tool found during setup itself.
    /// </summary>
    public static class LaunchFirmUpdateCheck
    {
        public static bool Run(UiSelectedParameter uiParam)
        {
            if (!uiParam.IsFirmUpdateCheck() || uiParam.firmUpdateServiceResult.succeed || string.IsNullOrEmpty(uiParam.modelIFKey))
            {
                return false;
            }
            bool isODM = uiParam.IsODM();
            bool isDSModel = uiParam.GetDeviceType() == UiSelectedParameterConstants.DeviceType.SCANNER;
            FirmUpdateCheck.FirmUpdate.FirmUpdateService service = new FirmUpdateCheck.FirmUpdate.FirmUpdateService();
            // Off the UI thread, so that the check's awaits never wait for the blocked window.
            FirmUpdateCheck.FirmUpdate.ServiceReturn result = System.Threading.Tasks.Task.Run(
                () => service.DownloadFirmUpdateTool(uiParam.modelIFKey, null, isODM, isDSModel)).Result;
            if (!result.succeed)
            {
                InstUI.ExportLog.ExportLogManager.WriteLog("LaunchFirmUpdateCheck : no update tool for " + uiParam.modelIFKey + (result.e == null ? string.Empty : " " + result.e.ToString()));
                return false;
            }
            return service.RunFirmUpdateTool(result.toolPath, result.baseInformation, result.updateInformation, isODM).Item1;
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
