using System.IO;
using UiInfoLib;

namespace OptionalSoftwareLibrary
{
    /// <summary>
    /// The print/scan app installed for all models (InstalledInformation\Rendatix\iPrint&amp;Scan,
    /// value Path); a model supports it when its data sets [Model] iPrint&amp;Scan=1.
    /// </summary>
    public static class iPrintAndScan
    {
        private const string COMPANY = "Rendatix";
        private const string FEATURE = "iPrint&Scan";

        public static string GetInstallPath()
        {
            return new SoftwareInstallLib.InstalledInformationRegistry().GetFeatureInstalledPath(COMPANY, FEATURE, "Path");
        }

        public static bool IsInstalled()
        {
            string path = GetInstallPath();
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        public static bool IsSupported(UiSelectedParameter uiParam)
        {
            return LaunchCommon.GetConfigFileData(uiParam, "Model", FEATURE) == "1";
        }

        public static bool Run()
        {
            return LaunchCommon.AutoRunAsUser(GetInstallPath(), string.Empty);
        }

        /// <summary>Runs the app's installer ([FilePath] pathKey) silently, with or without the desktop shortcut.</summary>
        public static bool Install(UiSelectedParameter uiParam, bool createShortCut, string pathKey)
        {
            string arguments = "/silent" + (createShortCut ? string.Empty : " /noshortcut");
            return LaunchCommon.RunAndWait(LaunchCommon.GetModulePath(uiParam, pathKey), arguments) == 0;
        }
    }
}
