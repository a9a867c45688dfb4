using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using InstUI.ExportLog;
using UiInfoLib;

namespace OptionalSoftwareLibrary
{
    /// <summary>What the optional-software and launch classes share: the data files, starting programs and pages.</summary>
    public static class LaunchCommon
    {
        public static string ModuleFolder
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        /// <summary>A value of the data files chosen in the wizard; "" when it is not set (never null).</summary>
        public static string GetConfigFileData(UiSelectedParameter uiParam, string section, string key)
        {
            SetupCommonLib.ConfigFileInfo configInfo = new SetupCommonLib.ConfigFileInfo();
            configInfo.AddUiSelectedParameterInfo(uiParam);
            return configInfo[section, key] ?? string.Empty;
        }

        /// <summary>The full path of a [FilePath] entry, relative to the installer's folder; null when not set.</summary>
        public static string GetModulePath(UiSelectedParameter uiParam, string key)
        {
            string path = GetConfigFileData(uiParam, "FilePath", key);
            return string.IsNullOrEmpty(path) ? null : Path.Combine(ModuleFolder, path);
        }

        /// <summary>Starts a program without waiting. False when it is missing or does not start.</summary>
        public static bool AutoRunAsUser(string filePath, string arguments)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return false;
            }
            try
            {
                using (Process.Start(filePath, arguments ?? string.Empty))
                {
                }
                return true;
            }
            catch (Exception e)
            {
                ExportLogManager.WriteLog("AutoRunAsUser(" + filePath + ") --> " + e.ToString());
                return false;
            }
        }

        /// <summary>Runs an installer and waits; its exit code, or -1 when it is missing or does not start.</summary>
        public static int RunAndWait(string filePath, string arguments)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return -1;
            }
            try
            {
                using (Process process = Process.Start(filePath, arguments ?? string.Empty))
                {
                    process.WaitForExit();
                    ExportLogManager.WriteLog("      " + Path.GetFileName(filePath) + " " + arguments + " ExitCode = " + process.ExitCode);
                    return process.ExitCode;
                }
            }
            catch (Exception e)
            {
                ExportLogManager.WriteLog("RunAndWait(" + filePath + ") --> " + e.ToString());
                return -1;
            }
        }

        /// <summary>Opens a web page in the user's browser. False when there is no URL.</summary>
        public static bool OpenUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            try
            {
                using (Process.Start(url))
                {
                }
                return true;
            }
            catch (Exception e)
            {
                ExportLogManager.WriteLog("OpenUrl(" + url + ") --> " + e.ToString());
                return false;
            }
        }

        /// <summary>Starts a program that setup installed, found through InstalledInformation.</summary>
        public static bool RunInstalledFeature(UiSelectedParameter uiParam, string featureKey, string arguments)
        {
            SoftwareInstallLib.InstalledInformationRegistry installedInfo = new SoftwareInstallLib.InstalledInformationRegistry();
            string company = GetConfigFileData(uiParam, "Series", "Company");
            if (installedInfo.GetFeatureInstalledStatus(featureKey, uiParam.modelIFKey, company) != 1)
            {
                return false;
            }
            return AutoRunAsUser(installedInfo.GetFeatureInstalledPath(company, featureKey, "Path"), arguments);
        }
    }
}
