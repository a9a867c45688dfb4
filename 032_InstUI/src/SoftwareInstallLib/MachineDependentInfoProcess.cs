/*
 * Maps each selectable feature key to an installer object and runs that feature's installation,
 * reporting 0 for success, 10 for skipped and 20 for failure. The factory's Create hands the
 * stored UI selection to one subclass of the nested abstract base, and the caller then invokes
 * Install on it. Most subclasses run an MSI package through the base helpers and then record the
 * outcome in several registry stores keyed by the selected model. They test "result != 20", so a
 * skipped package counts as installed. Several driver subclasses choose between an MSI install for
 * network devices and a device re-enumeration for USB devices. One subclass does post-install
 * machine setup instead: scan-event registration, desktop shortcuts, registry setup and a
 * firmware-tool download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using InstUI.ExportLog;
using InstUI.ViewModel;

namespace SoftwareInstallLib
{
    /// <summary>
    /// Keeps the UI selection given at construction and builds one install process per feature key.
    /// Every process it creates receives this same stored selection.
    /// </summary>
    public class SoftwareInstallProcessFactory
    {
        /// <summary>
        /// Holds the selection passed to the constructor. Create hands it unchanged to each process
        /// it builds.
        /// </summary>
        private UiInfoLib.UiSelectedParameter FUiParam;

        public SoftwareInstallProcessFactory(UiInfoLib.UiSelectedParameter uiParam)
        {
            FUiParam = uiParam;
        }

        /// <summary>
        /// Compares the key exactly and case-sensitively, so a key such as "statusmonitor" falls to
        /// the default branch and throws NotSupportedException with the key as its message. Some
        /// keys map to thin wrappers around a shared implementation with a fixed MSI key, for
        /// example the two keys ending ".mfp" and ".ds". The "InfoSettings" key returns the machine
        /// setup step rather than an MSI install.
        /// </summary>
        public SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess Create(string featureName)
        {
            switch (featureName)
            {
                case "ControlCenter4.mfp":
                    return new ControlCenter4MfpInstallProcess(FUiParam);
                case "ControlCenter4.ds":
                    return new ControlCenter4DsInstallProcess(FUiParam);
                case "StatusMonitor":
                    return new StatusMonitorInstallProcess(FUiParam);
                case "StatusMonitorDS":
                    return new StatusMonitorDsInstallProcess(FUiParam);
                case "RemoteSetup":
                    return new RemoteSetupInstallProcess(FUiParam);
                case "PcFaxRx":
                    return new PCFaxRxInstallProcess(FUiParam);
                case "PcFaxTx":
                    return new PCFaxTxInstallProcess(FUiParam);
                case "StatusIndicator":
                    return new StatusIndicatorInstallProcess(FUiParam);
                case "UsbRepairTool":
                    return new UsbRepairToolInstallProcess(FUiParam);
                case "NetworkRepairTool":
                    return new NetworkRepairToolInstallProcess(FUiParam);
                case "QualeNia":
                    return new QualeNiaInstallProcess(FUiParam);
                case "EvvaVelRx":
                    return new EvvaVelRxInstallProcess(FUiParam);
                case "WiaScannerUtility":
                    return new WiaScannerUtilityInstallProcess(FUiParam);
                case "DeviceDetect":
                    return new DeviceDetectInstallProcess(FUiParam);
                case "PrinterDriver":
                    return new PrinterDriverInstallProcess(FUiParam);
                case "PsDriver":
                    return new PsDriverInstallProcess(FUiParam);
                case "ScannerDriver":
                    return new ScannerDriverInstallProcess(FUiParam);
                case "ScannerDriver64":
                    return new ScannerDriver64InstallProcess(FUiParam);
                case "PortDriver":
                    return new PortDriverInstallProcess(FUiParam);
                case "IPPoverUSBDriver":
                    return new IPPoverUSBDriverInstallProcess(FUiParam);
                case "PjlDriver":
                    return new PJLDriverInstallProcess(FUiParam);
                case "WFDriver":
                    return new WFDriverInstallProcess(FUiParam);
                case "HttpOverUSBDriver":
                    return new HttpOverUSBDriverInstallProcess(FUiParam);
                case "StoreDriver":
                    return new StoreDriverInstallProcess(FUiParam);
                case "BrSupportTools":
                    return new BrSupportToolsInstallProcess(FUiParam);
                case "HowToGuide":
                    return new HowToGuideInstallProcess(FUiParam);
                case "InfoSettings":
                    return new MachineDependentInfoProcess(FUiParam);
                case "VCRuntime":
                    return new VCRuntimeInstallProcess(FUiParam);
                case "UserGuide":
                    return new UserGuideProcess(FUiParam);
                case "SoftwareUpdateNotification":
                    return new SoftwareUpdateInstallProcess(FUiParam);
                case "RendatixHelp":
                    return new RendatixHelpInstallProcess(FUiParam);
                case "CDLabeler":
                    return new CDLabelerInstallProcess(FUiParam);
                case "iPrint&Scan":
                    return new iPrintAndScanWithSCInstallProccess(FUiParam);
                case "iPrint&ScanWithoutShortCut":
                    return new iPrintAndScanWithoutSCInstallProccess(FUiParam);
                case "RemoteSetup_F":
                    return new RemoteSetupFITInstallProcess(FUiParam);
                case "PcFaxRx_prev":
                    return new PCFaxRxPreviousVerInstallProcess(FUiParam);
                default:
                    // Unknown keys are rejected with an exception instead of a null return, so
                    // callers never receive a missing process object.
                    throw new NotSupportedException(featureName);
            }
        }

        /// <summary>
        /// Base for every feature process. It holds the selection, declares Install, and supplies
        /// the MSI install variants, the config-file lookups, the installed-path registry reads and
        /// the MSI log path builder that the subclasses combine.
        /// </summary>
        public abstract class AbstractSoftwareInstallProcess
        {
            /// <summary>
            /// Windows Installer return codes that MsiInstall maps to its own 0. Any other code
            /// leaves the outcome at failure.
            /// </summary>
            private static class InConstants
            {
                public const int ERROR_SUCCESS = 0;
                /// <summary>
                /// Treating the reboot-required code as success means a package that only asks for
                /// a restart still counts as installed, and its status flags are still written as
                /// 1.
                /// </summary>
                public const int ERROR_SUCCESS_REBOOT_REQUIRED = 3010;
            }

            /// <summary>
            /// Internal choice passed from the two decision helpers to MsiInstall. It selects a
            /// fresh install, an in-place reinstall from the package, or no install at all.
            /// </summary>
            private static class MsiInstallPattern
            {
                public const int normal = 0;
                public const int reinstall = 1;
                public const int installskip = 2;
            }

            /// <summary>
            /// Set by each concrete constructor. The wrapper classes leave their own copy unset and
            /// delegate to an inner process whose field is set.
            /// </summary>
            protected UiInfoLib.UiSelectedParameter FUiParam;

            /// <summary>
            /// The protected parameterless constructor lets each subclass assign FUiParam itself.
            /// Wrappers can skip that because they never use the base helpers directly.
            /// </summary>
            protected AbstractSoftwareInstallProcess()
            {
            }

            public abstract int Install();

            /// <summary>
            /// Makes a value safe inside a double-quoted MSI property by doubling each quote
            /// character, so the input a"b becomes a""b. A null value stays null, and when it is
            /// concatenated into the argument string C# treats it as empty, giving PORTNAME="".
            /// </summary>
            protected static string EscapeMsiPropertyValue(string value)
            {
                return value == null ? null : value.Replace("\"", "\"\"");
            }

            /// <summary>
            /// Installs an application package only when it is absent or older than the package,
            /// with no installer UI. An equal or newer installed version yields 10 (skip) rather
            /// than a reinstall.
            /// </summary>
            protected int MsiInstallApplication(string filePath, string arguments, string logFilePath)
            {
                return MsiInstallNormal(filePath, arguments, logFilePath, SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE);
            }

            /// <summary>
            /// Removes every product that shares the package's upgrade code and then installs
            /// fresh, with no UI. This avoids the version comparison that MsiInstallApplication
            /// makes.
            /// </summary>
            protected int MsiInstallAlwaysRemoveInstall(string filePath, string arguments, string logFilePath)
            {
                return MsiInstallAlwaysRemove(filePath, arguments, logFilePath, SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE);
            }

            /// <summary>
            /// Installs a driver package with the same remove-then-install approach. The UI level
            /// depends on the package's "WHQL" property: "1" (compared without regard to case)
            /// gives a fully silent install, and any other value, including a missing one, shows
            /// basic progress with the cancel button hidden.
            /// </summary>
            protected int MsiInstallWHQLDriver(string filePath, string arguments, string logFilePath)
            {
                SetupCommonLib.WindowsInstaller.INSTALLUILEVEL uiLevel =
                    SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_BASIC
                    | SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_PROGRESSONLY
                    | SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_HIDECANCEL;
                if (string.Equals(SetupCommonLib.WindowsInstaller.GetPackageInfo(filePath, "WHQL"), "1", StringComparison.OrdinalIgnoreCase))
                {
                    uiLevel = SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE;
                }
                return MsiInstallAlwaysRemove(filePath, arguments, logFilePath, uiLevel);
            }

            /// <summary>
            /// Always uses the basic progress-only UI with cancel hidden, without reading the WHQL
            /// property.
            /// </summary>
            protected int MsiInstallSelfSignDriver(string filePath, string arguments, string logFilePath)
            {
                return MsiInstallAlwaysRemove(filePath, arguments, logFilePath,
                    SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_BASIC
                    | SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_PROGRESSONLY
                    | SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_HIDECANCEL);
            }

            /// <summary>
            /// Decides between install, reinstall and skip by product code and version. If the
            /// product code is not installed, the package installs normally. If it is installed, a
            /// reinstall happens only when both version strings are present and the package version
            /// is strictly greater. Otherwise the result is 10.
            /// </summary>
            private int MsiInstallNormal(string filePath, string arguments, string logFilePath, SetupCommonLib.WindowsInstaller.INSTALLUILEVEL uiLevel = SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE)
            {
                // Skip is the starting value, so an installed product with a missing package
                // version or a missing installed version falls through to a skip.
                int installPattern = MsiInstallPattern.installskip;
                string productCode = SetupCommonLib.WindowsInstaller.GetPackageInfo(filePath, "ProductCode");
                if (SetupCommonLib.WindowsInstaller.IsInstalled(productCode))
                {
                    string packageVersion = SetupCommonLib.WindowsInstaller.GetPackageInfo(filePath, "ProductVersion");
                    if (!string.IsNullOrEmpty(packageVersion))
                    {
                        string installedVersion = SetupCommonLib.WindowsInstaller.GetProductInfo(productCode, "VersionString");
                        // Example: package "2.1.0" against installed "2.0.5" gives a reinstall;
                        // "2.0.5" against "2.0.5" stays a skip. A string that System.Version
                        // cannot parse throws out of this method.
                        if (!string.IsNullOrEmpty(installedVersion) && new Version(packageVersion) > new Version(installedVersion))
                        {
                            installPattern = MsiInstallPattern.reinstall;
                        }
                    }
                }
                else
                {
                    installPattern = MsiInstallPattern.normal;
                }
                return MsiInstall(filePath, arguments, installPattern, logFilePath, uiLevel);
            }

            /// <summary>
            /// Uninstalls every product related to the package's upgrade code, each silently with
            /// no log path. It then always installs with the normal pattern, so a downgrade or
            /// same-version package is still applied.
            /// </summary>
            private int MsiInstallAlwaysRemove(string filePath, string arguments, string logFilePath = null, SetupCommonLib.WindowsInstaller.INSTALLUILEVEL uiLevel = SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE)
            {
                string upgradeCode = SetupCommonLib.WindowsInstaller.GetPackageInfo(filePath, "UpgradeCode");
                // A package without an upgrade code skips the removal step entirely and goes
                // straight to the install.
                if (!string.IsNullOrEmpty(upgradeCode))
                {
                    List<string> relatedProducts = SetupCommonLib.WindowsInstaller.EnumRelatedProducts(upgradeCode);
                    if (relatedProducts != null)
                    {
                        foreach (string productCode in relatedProducts)
                        {
                            // The uninstall return values are not checked. A failed removal does
                            // not stop the following install attempt.
                            SetupCommonLib.WindowsInstaller.Uninstall(productCode, SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE, null);
                        }
                    }
                }
                return MsiInstall(filePath, arguments, MsiInstallPattern.normal, logFilePath, uiLevel);
            }

            /// <summary>
            /// Performs the chosen pattern and converts the installer's return code into 0, 10 or
            /// 20, logging both the raw code and the mapped result.
            /// </summary>
            private int MsiInstall(string filePath, string arguments, int installPatern, string logFilePath, SetupCommonLib.WindowsInstaller.INSTALLUILEVEL uiLevel = SetupCommonLib.WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE)
            {
                // Failure is the default. Only a skip, a zero return code or the reboot-required
                // code change it.
                int result = 20;
                // These two properties are appended to whatever the caller passed, so an empty
                // argument string becomes " MSIFASTINSTALL=1 ARPSYSTEMCOMPONENT=1". They are also
                // applied on a reinstall.
                arguments += " MSIFASTINSTALL=1 ARPSYSTEMCOMPONENT=1";
                if (installPatern == MsiInstallPattern.installskip)
                {
                    // A skip never calls the installer and still reaches the result log with the
                    // value 10.
                    result = 10;
                }
                else if (installPatern == MsiInstallPattern.normal || installPatern == MsiInstallPattern.reinstall)
                {
                    ExportLogManager.WriteLog("      MSI Command Line : " + arguments);
                    int msiResult = 0;
                    if (installPatern == MsiInstallPattern.normal)
                    {
                        // A fresh install runs through the Install wrapper with the caller's UI
                        // level and log path.
                        msiResult = SetupCommonLib.WindowsInstaller.Install(filePath, arguments, uiLevel, logFilePath);
                    }
                    else
                    {
                        // An upgrade goes through the reinstall-from-package call instead of a
                        // fresh install, with the same arguments, UI level and log path.
                        msiResult = SetupCommonLib.WindowsInstaller.ReinstallFromPackage(filePath, arguments, uiLevel, logFilePath);
                    }

                    if (msiResult == InConstants.ERROR_SUCCESS)
                    {
                        result = 0;
                    }
                    else if (msiResult == InConstants.ERROR_SUCCESS_REBOOT_REQUIRED)
                    {
                        result = 0;
                    }
                    ExportLogManager.WriteLog("      MsiInstallProduct ret: " + msiResult + " (MsiInstallProduct function's return value)");
                }
                ExportLogManager.WriteLog("      MSI Result: " + result + " (0:Success 10:Skip 20:Failed)");
                return result;
            }

            /// <summary>
            /// Reads a value written under the company and feature keys by the installed package,
            /// and returns an empty string when it is null or empty. Callers pass "Path", "Version"
            /// or other value names, so the same lookup serves any string value.
            /// </summary>
            protected string GetMsiInstalledPath(string companyKey, string featureKey, string regName)
            {
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                string path = installedInfo.GetFeatureInstalledPath(companyKey, featureKey, regName);
                if (!string.IsNullOrEmpty(path))
                {
                    return path;
                }
                return string.Empty;
            }

            /// <summary>
            /// Delegates to the path lookup with the caller's value name, typically "Version",
            /// because both read a plain string value from the same registry location.
            /// </summary>
            protected string GetMsiInstalledVersion(string companyKey, string featureKey, string regName)
            {
                return GetMsiInstalledPath(companyKey, featureKey, regName);
            }

            /// <summary>
            /// Reads Series/Oem from the combined config files. Only the exact string "1" counts as
            /// OEM, and a missing value gives false. Callers use this to pass an empty MSI log path
            /// instead of creating a log file. The AppUpdateRegistry counters use the separate
            /// FUiParam.Oem flag.
            /// </summary>
            protected bool IsOemModel(UiInfoLib.UiSelectedParameter uiParam)
            {
                bool isOem = false;
                if (string.Compare(GetConfigFileData(uiParam, "Series", "Oem"), "1") == 0)
                {
                    isOem = true;
                }
                return isOem;
            }

            /// <summary>
            /// Resolves the package location as the FilePath/featureKey config value joined to the
            /// folder of the executing assembly. A relative value such as a sub-folder and file
            /// name therefore points next to the installer. The lookup reads the instance field,
            /// not the uiParam argument.
            /// </summary>
            protected string GetInstallModulePath(UiInfoLib.UiSelectedParameter uiParam, string featureKey)
            {
                return Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    GetConfigFileData(FUiParam, "FilePath", featureKey));
            }

            /// <summary>
            /// Builds a fresh ConfigFileInfo on every call from the series, model and language data
            /// files. This adds file reads for each lookup, and Install methods make many lookups.
            /// Each call returns the value for the section and key from the combined files.
            /// </summary>
            protected string GetConfigFileData(UiInfoLib.UiSelectedParameter uiParam, string section, string key)
            {
                SetupCommonLib.ConfigFileInfo configInfo = new SetupCommonLib.ConfigFileInfo();
                configInfo.AddFileInfo(uiParam.datFilesInfo["SeriesDat"], true);
                configInfo.AddFileInfo(uiParam.datFilesInfo["ModelDat"], true);
                configInfo.AddFileInfo(uiParam.datFilesInfo["LangDat"], true);
                // The exception data file is optional. It is added only when the selection lists
                // it and the file actually exists on disk.
                if (uiParam.datFilesInfo.ContainsKey("ExceptionDat") && File.Exists(uiParam.datFilesInfo["ExceptionDat"]))
                {
                    configInfo.AddFileInfo(uiParam.datFilesInfo["ExceptionDat"], true);
                }
                return configInfo[section, key];
            }

            /// <summary>
            /// Returns the per-feature log path MSI_INST_&lt;featureKey&gt;.log in a fixed folder
            /// under the common application data directory, creating that folder when needed. For
            /// the key "StatusMonitor" the file name is MSI_INST_StatusMonitor.log.
            /// </summary>
            protected string CreateMsiLogFilePath(string featureKey)
            {
                string logFilePath = string.Empty;
                string logFolder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Rendatix",
                    "EvvaVel",
                    "MsiLog");
                // When the folder is missing and cannot be created, the exception is logged and an
                // empty path is returned, so installation continues without a log file.
                if (!Directory.Exists(logFolder))
                {
                    try
                    {
                        Directory.CreateDirectory(logFolder);
                        if (Directory.Exists(logFolder))
                        {
                            logFilePath = Path.Combine(logFolder, "MSI_INST_" + featureKey + ".log");
                        }
                    }
                    catch (Exception e)
                    {
                        ExportLogManager.WriteLog("CreateMsiLogFilePath --> " + e.ToString());
                    }
                }
                else
                {
                    logFilePath = Path.Combine(logFolder, "MSI_INST_" + featureKey + ".log");
                }
                return logFilePath;
            }

            /// <summary>
            /// Same Series/Company lookup used throughout the Install methods. Every
            /// WriteFeatureInstalledStatus call passes it as the company argument.
            /// </summary>
            protected string GetCompanyName(UiInfoLib.UiSelectedParameter uiParam)
            {
                return GetConfigFileData(uiParam, "Series", "Company");
            }
        }

        /// <summary>
        /// Shared install logic for the two keys ending ".mfp" and ".ds", parameterised by the MSI
        /// key. It installs the main package, maintains the app-update install counter, writes its
        /// path and installed flag to the model registry, then installs or records the OCR software
        /// chosen for the model.
        /// </summary>
        public class ControlCenter4InstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            /// <summary>
            /// Feature key used for the package path, the log name, the installed-path lookup and
            /// the status flag.
            /// </summary>
            private string m_msiKeyName = string.Empty;

            public ControlCenter4InstallProcess(UiInfoLib.UiSelectedParameter uiParam, string msiKeyName)
            {
                FUiParam = uiParam;
                m_msiKeyName = msiKeyName;
            }

            /// <summary>
            /// Returns the main package's result unless the first OCR branch runs, in which case
            /// the OCR SDK install's result replaces it.
            /// </summary>
            public override int Install()
            {
                string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                // Captured before installing so the counter changes only on a real transition. It
                // is incremented when absent before and now installed, and decremented when
                // present before but this install failed.
                bool wasInstalled = InstalledInformationRegistry.CheckInstalled(companyName, m_msiKeyName);
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, m_msiKeyName), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath(m_msiKeyName));
                string installedPath = string.Empty;
                int installed = 0;
                // Anything but 20 counts as present, so a version skip (10) still re-reads the
                // installed path and re-registers the update information.
                if (result != 20)
                {
                    installedPath = GetMsiInstalledPath(companyName, m_msiKeyName, "Path");
                    installed = 1;
                    // OEM selections bypass the app-update registry completely, both increment and
                    // decrement.
                    if (!FUiParam.Oem)
                    {
                        if (!wasInstalled)
                        {
                            AppUpdateRegistry.IncrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_CC4);
                        }
                        string displayName = MainViewModel.ResourceProvider.GetResource(ResourceID.INSTALL_CHK_CC4);
                        AppUpdateRegistry.SetupModelRegistry(GetConfigFileData(FUiParam, "Model", "ModelName"), AppUpdateRegistry.OpenConstants.REG_KEYNAME_CC4);
                        string version = GetMsiInstalledVersion(companyName, m_msiKeyName, "Version");
                        AppUpdateRegistry.SetupCommonRegistry(AppUpdateRegistry.OpenConstants.REG_KEYNAME_CC4, displayName, version);
                    }
                }
                else if (!FUiParam.Oem)
                {
                    if (wasInstalled)
                    {
                        AppUpdateRegistry.DecrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_CC4);
                    }
                }

                // These writes happen on both outcomes. A failure stores an empty path and
                // installed 0 for this model, which overwrites any earlier values.
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegStringData("CCPath", installedPath, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus(m_msiKeyName, installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                ControlCenter4Setting.SetControlCenter4Registry(FUiParam.modelIFKey, installedPath);

                // The config decides which OCR component goes with the install. Names are compared
                // without regard to case, and a name matching none of the three branches writes
                // nothing about OCR support.
                string ocrSoftName = OptionalSoftwareLibrary.ViewerSoftware.GetOCRSoftName(FUiParam);
                if (string.Equals(ocrSoftName, "OmniOCR", StringComparison.OrdinalIgnoreCase))
                {
                    // The SDK package has its own feature key and log name. Its result now becomes
                    // this method's return value.
                    result = MsiInstallApplication(GetInstallModulePath(FUiParam, "OmniOCR.SDK"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("ControlCenter4.csdk"));
                    installed = 0;
                    if (result != 20)
                    {
                        installed = 1;
                    }
                    installedInfo.WriteFeatureInstalledStatus("OmniOCR.SDK", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                    // OCRSupported mirrors the SDK's installed flag, so a failed SDK install
                    // records 0.
                    brMfInfo.WriteRegNumberData("OCRSupported", installed.ToString(), FUiParam.modelIFKey);
                }
                else if (string.Equals(ocrSoftName, "PageManagerUL", StringComparison.OrdinalIgnoreCase))
                {
                    string installerPath = GetInstallModulePath(FUiParam, "PMUL");
                    // A missing installer file skips the run silently but still reaches the
                    // OCRSupported write below.
                    if (File.Exists(installerPath))
                    {
                        System.Diagnostics.Process process = null;
                        try
                        {
                            // Runs the vendor installer with /Silent and blocks until it exits.
                            // Start or wait exceptions are logged and do not change the result.
                            process = System.Diagnostics.Process.Start(installerPath, "/Silent");
                            process.WaitForExit();
                            if (!process.HasExited)
                            {
                                result = 20;
                            }
                        }
                        catch (Exception ex)
                        {
                            ExportLogManager.WriteLog("ControlCenter4InstallProcess(PageManagerUL) --> " + ex.ToString());
                        }
                        finally
                        {
                            if (process != null)
                            {
                                process.Close();
                            }
                        }
                    }
                    // This branch records support as 1 whether or not the installer was present or
                    // ran.
                    brMfInfo.WriteRegNumberData("OCRSupported", "1", FUiParam.modelIFKey);
                }
                else if (string.Equals(ocrSoftName, "NoOCRSoft", StringComparison.OrdinalIgnoreCase))
                {
                    // Explicitly records no OCR support for models configured without OCR
                    // software.
                    brMfInfo.WriteRegNumberData("OCRSupported", "0", FUiParam.modelIFKey);
                }
                return result;
            }
        }

        /// <summary>
        /// Installs with the MSI key ending ".mfp" by delegating to the shared implementation. Its
        /// own FUiParam is never set.
        /// </summary>
        public class ControlCenter4MfpInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            private SoftwareInstallProcessFactory.ControlCenter4InstallProcess InstallProc;

            public ControlCenter4MfpInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                InstallProc = new ControlCenter4InstallProcess(uiParam, "ControlCenter4.mfp");
            }

            public override int Install()
            {
                return InstallProc.Install();
            }
        }

        /// <summary>
        /// Same delegation with the MSI key ending ".ds".
        /// </summary>
        public class ControlCenter4DsInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            private SoftwareInstallProcessFactory.ControlCenter4InstallProcess InstallProc;

            public ControlCenter4DsInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                InstallProc = new ControlCenter4InstallProcess(uiParam, "ControlCenter4.ds");
            }

            public override int Install()
            {
                return InstallProc.Install();
            }
        }

        /// <summary>
        /// Installs the status package, updates the app-update counter and model registry entries,
        /// then writes the monitor's own registry settings. The settings are written even on
        /// failure, with an empty install path.
        /// </summary>
        public class StatusMonitorInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public StatusMonitorInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                bool wasInstalled = InstalledInformationRegistry.CheckInstalled(companyName, "StatusMonitor");
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "StatusMonitor"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("StatusMonitor"));
                string installedPath = string.Empty;
                int installed = 0;
                if (result != 20)
                {
                    installedPath = GetMsiInstalledPath(companyName, "StatusMonitor", "Path");
                    installed = 1;
                    if (!FUiParam.Oem)
                    {
                        if (!wasInstalled)
                        {
                            AppUpdateRegistry.IncrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_STM);
                        }
                        string displayName = MainViewModel.ResourceProvider.GetResource(ResourceID.INSTALL_CHK_STSMON);
                        AppUpdateRegistry.SetupModelRegistry(GetConfigFileData(FUiParam, "Model", "ModelName"), AppUpdateRegistry.OpenConstants.REG_KEYNAME_STM);
                        string version = GetMsiInstalledVersion(companyName, "StatusMonitor", "Version");
                        AppUpdateRegistry.SetupCommonRegistry(AppUpdateRegistry.OpenConstants.REG_KEYNAME_STM, displayName, version);
                    }
                }
                else if (!FUiParam.Oem)
                {
                    if (wasInstalled)
                    {
                        AppUpdateRegistry.DecrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_STM);
                    }
                }

                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegStringData("StatusMonitorPath", installedPath, FUiParam.modelIFKey);
                brMfInfo.WriteRegNumberData("StatusMonitor", installed.ToString(), FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("StatusMonitor", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));

                string driverName = string.Empty;
                // Picks the driver name the monitor should watch. A selected standard printer
                // driver wins over a selected PS driver, and with neither selected it still uses
                // the standard printer driver name.
                if (FUiParam.featureSelected.Contains("PrinterDriver"))
                {
                    driverName = GetConfigFileData(FUiParam, "Model", "PrinterDriverName");
                }
                else if (FUiParam.featureSelected.Contains("PsDriver"))
                {
                    driverName = GetConfigFileData(FUiParam, "Model", "PsDriverName");
                }
                else
                {
                    driverName = GetConfigFileData(FUiParam, "Model", "PrinterDriverName");
                }
                string modelName = GetConfigFileData(FUiParam, "Model", "ModelName");
                // PrintType defaults to 0 when the config value is empty. A non-numeric value such
                // as "A" makes int.Parse throw and ends Install after the MSI install and registry
                // writes above have already run.
                int printType = 0;
                string printTypeText = GetConfigFileData(FUiParam, "Series", "PrintType");
                if (!string.IsNullOrEmpty(printTypeText))
                {
                    printType = int.Parse(printTypeText);
                }
                string bscModel = GetConfigFileData(FUiParam, "Model", "BscModel");
                string iniName = GetConfigFileData(FUiParam, "Series", "BrStsMonIni");
                // Receives the install path, which is empty on failure, together with the model
                // data, so the settings are refreshed on both outcomes.
                StatusMonitorSettings.WriteStatusMonitorReg(FUiParam.modelIFKey, driverName, modelName, printType, bscModel, installedPath, iniName);
                return result;
            }
        }

        /// <summary>
        /// Variant for the DS status package. It uses a separate counter key and feature key, and
        /// the scanner driver name instead of a printer driver name.
        /// </summary>
        public class StatusMonitorDsInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public StatusMonitorDsInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                bool wasInstalled = InstalledInformationRegistry.CheckInstalled(companyName, "StatusMonitorDS");
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "StatusMonitorDS"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("StatusMonitorDS"));
                string installedPath = string.Empty;
                int installed = 0;
                if (result != 20)
                {
                    installedPath = GetMsiInstalledPath(companyName, "StatusMonitorDS", "Path");
                    installed = 1;
                    if (!FUiParam.Oem)
                    {
                        if (!wasInstalled)
                        {
                            AppUpdateRegistry.IncrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_ASM);
                        }
                        string displayName = MainViewModel.ResourceProvider.GetResource(ResourceID.INSTALL_CHK_STSMON);
                        AppUpdateRegistry.SetupModelRegistry(GetConfigFileData(FUiParam, "Model", "ModelName"), AppUpdateRegistry.OpenConstants.REG_KEYNAME_ASM);
                        string version = GetMsiInstalledVersion(companyName, "StatusMonitorDS", "Version");
                        AppUpdateRegistry.SetupCommonRegistry(AppUpdateRegistry.OpenConstants.REG_KEYNAME_ASM, displayName, version);
                    }
                }
                else if (!FUiParam.Oem)
                {
                    if (wasInstalled)
                    {
                        AppUpdateRegistry.DecrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_ASM);
                    }
                }

                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegStringData("StatusMonitorPath", installedPath, FUiParam.modelIFKey);
                brMfInfo.WriteRegNumberData("StatusMonitor", installed.ToString(), FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("StatusMonitorDS", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));

                string driverName = GetConfigFileData(FUiParam, "Model", "ScannerDriverName");
                // Network devices, identified by a node name or IP address, get " LAN" appended.
                // For example, a driver name "ABC Scanner" becomes "ABC Scanner LAN" for a
                // networked device but stays unchanged for USB.
                if (!string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) || !string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    driverName += " LAN";
                }
                string modelName = GetConfigFileData(FUiParam, "Model", "ModelName");
                int printType = 0;
                string printTypeText = GetConfigFileData(FUiParam, "Series", "PrintType");
                if (!string.IsNullOrEmpty(printTypeText))
                {
                    printType = int.Parse(printTypeText);
                }
                string bscModel = GetConfigFileData(FUiParam, "Model", "BscModel");
                string iniName = GetConfigFileData(FUiParam, "Series", "BrStsMonIni");
                StatusMonitorDsSettings.WriteStatusMonitorReg(FUiParam.modelIFKey, driverName, modelName, printType, bscModel, installedPath, iniName);
                return result;
            }
        }

        /// <summary>
        /// Installs the remote setup package, records its path and flags, and writes the model's
        /// INI entry with the device's node name and IP address.
        /// </summary>
        public class RemoteSetupInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public RemoteSetupInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "RemoteSetup"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("RemoteSetup"));
                string installedPath = string.Empty;
                int installed = 0;
                if (result != 20)
                {
                    // The installed path is looked up under the fixed company key "Common", not
                    // the configured company name used by most other features.
                    installedPath = GetMsiInstalledPath("Common", "RemoteSetup", "Path");
                    installed = 1;
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegStringData("RSPPath", installedPath, FUiParam.modelIFKey);
                brMfInfo.WriteRegNumberData("RSP", installed.ToString(), FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("RemoteSetup", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                // The empty path that a failed install leaves is passed on as an empty folder, so
                // nothing is written.
                RemoteSetupSetting.WriteBrMfRsIfIni(string.IsNullOrEmpty(installedPath) ? string.Empty : Path.GetDirectoryName(installedPath), GetConfigFileData(FUiParam, "Model", "ModelName"), FUiParam.modelIFKey, FUiParam.deviceInfo.nodeName, FUiParam.deviceInfo.ipAddress);
                return result;
            }
        }

        /// <summary>
        /// Installs the variant package keyed "RemoteSetup_F" and records only its status flag.
        /// </summary>
        public class RemoteSetupFITInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public RemoteSetupFITInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                // The lookup key joins the selected series ID, so series ID "S1" gives
                // "RemoteSetup_S1". It comes from the global MainViewModel selection rather than
                // FUiParam.
                string featureKey = "RemoteSetup_" + MainViewModel.SelectedParam.GetSeriesID();
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "RemoteSetup_F"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("RemoteSetupFIT"));
                int installed = 0;
                if (result != 20)
                {
                    GetMsiInstalledPath(companyName, featureKey, "Path");
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("RemoteSetup_F", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Installs the earlier fax receive package. It writes the same FAXRX registry values as
        /// the current receive feature, but records status under its own "PcFaxRx_prev" key.
        /// </summary>
        public class PCFaxRxPreviousVerInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public PCFaxRxPreviousVerInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "PcFaxRx_prev"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("PcFaxRx_prev"));
                string installedPath = string.Empty;
                int installed = 0;
                if (result != 20)
                {
                    // The path is read under feature key "PCFaxRx", not the "PcFaxRx_prev" key
                    // used for the package and the status flag.
                    installedPath = GetMsiInstalledPath(companyName, "PCFaxRx", "Path");
                    installed = 1;
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegStringData("FAXRXPath", installedPath, FUiParam.modelIFKey);
                brMfInfo.WriteRegNumberData("FAXRX", installed.ToString(), FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("PcFaxRx_prev", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                // An empty path (on failure) becomes an empty folder argument. Otherwise the
                // folder that holds the installed file is passed.
                PCFaxRxSetting.WritePCFaxRxIni(string.IsNullOrEmpty(installedPath) ? string.Empty : Path.GetDirectoryName(installedPath), GetConfigFileData(FUiParam, "Model", "ModelName"), FUiParam.modelIFKey, FUiParam.deviceInfo.nodeName, FUiParam.deviceInfo.ipAddress);
                return result;
            }
        }

        /// <summary>
        /// Installs the fax receive package. On success it registers this model with the receive
        /// application through a helper assembly found next to the install, updates the app-update
        /// counter, then records path and flags.
        /// </summary>
        public class PCFaxRxInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public PCFaxRxInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                // The installed-state and installed-path lookups use feature key "PCFaxReceive",
                // while the status flag below is written as "PcFaxRx".
                bool wasInstalled = InstalledInformationRegistry.CheckInstalled(companyName, "PCFaxReceive");
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "PcFaxRx"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("PCFaxRx"));
                string installedPath = string.Empty;
                int installed = 0;
                if (result != 20)
                {
                    installedPath = GetMsiInstalledPath(companyName, "PCFaxReceive", "Path");
                    installed = 1;
                    // The helper DLL is expected in the same folder as the installed file. Its
                    // path is logged before the existence check.
                    string operatorPath = Path.Combine(Path.GetDirectoryName(installedPath), "IniFileOperator.dll");
                    ExportLogManager.WriteLog(operatorPath + " \r\n writing result");
                    if (File.Exists(operatorPath))
                    {
                        // Loads the assembly at runtime and calls Add on type
                        // PCFAXRX.IniFileOperator through dynamic binding, so a missing type or
                        // member fails only at this point. The boolean it returns is only logged.
                        dynamic iniFileOperator = Activator.CreateInstance(Assembly.LoadFrom(operatorPath).GetType("PCFAXRX.IniFileOperator"));
                        bool added = iniFileOperator.Add(FUiParam.modelIFKey, companyName);
                        ExportLogManager.WriteLog(added.ToString() + "(model:" + FUiParam.modelIFKey + " company:" + companyName + ")");
                    }
                    if (!FUiParam.Oem)
                    {
                        if (!wasInstalled)
                        {
                            AppUpdateRegistry.IncrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_FXR);
                        }
                        string displayName = MainViewModel.ResourceProvider.GetResource(ResourceID.INSTALL_CHK_FAXRX);
                        AppUpdateRegistry.SetupModelRegistry(GetConfigFileData(FUiParam, "Model", "ModelName"), AppUpdateRegistry.OpenConstants.REG_KEYNAME_FXR);
                        string version = GetMsiInstalledVersion(companyName, "PCFaxReceive", "Version");
                        AppUpdateRegistry.SetupCommonRegistry(AppUpdateRegistry.OpenConstants.REG_KEYNAME_FXR, displayName, version);
                    }
                }
                else if (!FUiParam.Oem)
                {
                    if (wasInstalled)
                    {
                        AppUpdateRegistry.DecrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_FXR);
                    }
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegStringData("FAXRXPath", installedPath, FUiParam.modelIFKey);
                brMfInfo.WriteRegNumberData("FAXRX", installed.ToString(), FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("PcFaxRx", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Installs the fax send application and then always runs the fax driver package, returning
        /// the driver's result rather than the application's. The application's outcome therefore
        /// appears only in its status flag and registry values.
        /// </summary>
        public class PCFaxTxInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public PCFaxTxInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                bool wasInstalled = InstalledInformationRegistry.CheckInstalled(companyName, "PCFaxTx");
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "PcFaxTx"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("PCFaxTx"));
                string dialPath = string.Empty;
                string companyFolderName = string.Empty;
                int installed = 0;
                if (result != 20)
                {
                    // Two separate values are read from the installed feature: the dial path and
                    // the company folder name.
                    dialPath = GetMsiInstalledPath(companyName, "PCFaxTx", "PCFaxTxDialPath");
                    companyFolderName = GetMsiInstalledPath(companyName, "PCFaxTx", "CompanyFolderName");
                    installed = 1;
                    if (!FUiParam.Oem)
                    {
                        if (!wasInstalled)
                        {
                            AppUpdateRegistry.IncrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_FXT);
                        }
                        string displayName = MainViewModel.ResourceProvider.GetResource(ResourceID.INSTALL_CHK_FAXTX);
                        AppUpdateRegistry.SetupModelRegistry(GetConfigFileData(FUiParam, "Model", "ModelName"), AppUpdateRegistry.OpenConstants.REG_KEYNAME_FXT);
                        string version = GetMsiInstalledVersion(companyName, "PCFaxTx", "Version");
                        AppUpdateRegistry.SetupCommonRegistry(AppUpdateRegistry.OpenConstants.REG_KEYNAME_FXT, displayName, version);
                    }
                    // For models with InternetFax "1", the application's install also sets
                    // FAXDRIVER/NC8100H to "1" in an INI file in the Windows folder.
                    if (string.Equals(GetConfigFileData(FUiParam, "Model", "InternetFax"), "1", StringComparison.OrdinalIgnoreCase))
                    {
                        SetupCommonLib.IniFile faxIni = new SetupCommonLib.IniFile(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Brpfx04a.ini"));
                        faxIni["FAXDRIVER", "NC8100H"] = "1";
                    }
                }
                else if (!FUiParam.Oem)
                {
                    if (wasInstalled)
                    {
                        AppUpdateRegistry.DecrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_FXT);
                    }
                }

                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegStringData("PCFaxTxDialPath", dialPath, FUiParam.modelIFKey);
                brMfInfo.WriteRegNumberData("FAXTX", installed.ToString(), FUiParam.modelIFKey);
                // CompanyFolderName is written only when non-empty, so a failed install leaves any
                // earlier value in place instead of blanking it.
                if (!string.IsNullOrEmpty(companyFolderName))
                {
                    brMfInfo.WriteRegStringData("CompanyFolderName", companyFolderName, FUiParam.modelIFKey);
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("PcFaxTx", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));

                string driverName = GetConfigFileData(FUiParam, "Model", "PcFaxDriverName");
                string broadcastMax = GetConfigFileData(FUiParam, "Model", "MaximumNumberOfBroadcasting");
                string a3Scan = GetConfigFileData(FUiParam, "Model", "A3Scan");
                // With no node name, IP address or USB port, the driver is pointed at the "FILE:"
                // port so it can still be installed without a connected device.
                string usbPort = FUiParam.deviceInfo.usbPort;
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName)
                    && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress)
                    && string.IsNullOrEmpty(FUiParam.deviceInfo.usbPort))
                {
                    usbPort = "FILE:";
                }
                string arguments = "DRIVERNAME=\"" + EscapeMsiPropertyValue(driverName)
                    + "\" PORTNAME=\"" + EscapeMsiPropertyValue(FUiParam.deviceInfo.nodeName)
                    + "\" IPADDRESS=\"" + EscapeMsiPropertyValue(FUiParam.deviceInfo.ipAddress)
                    + "\" USBPORT=\"" + EscapeMsiPropertyValue(usbPort)
                    + "\" BROADCASTMAXNUM=\"" + EscapeMsiPropertyValue(broadcastMax)
                    + "\" A3ENABLE=\"" + EscapeMsiPropertyValue(a3Scan)
                    + "\" BRMFINFOKEY=\"" + EscapeMsiPropertyValue(FUiParam.modelIFKey) + "\"";
                // The driver install runs whether or not the application installed, using the
                // self-signed UI mode and its own log name.
                int driverResult = MsiInstallSelfSignDriver(GetInstallModulePath(FUiParam, "PCFaxDriver"), arguments, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("PCFaxDriver"));
                installed = 0;
                if (driverResult != 20)
                {
                    installed = 1;
                }
                installedInfo.WriteFeatureInstalledStatus("PCFaxDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return driverResult;
            }
        }

        /// <summary>
        /// Plain MSI install with the usual skip-as-installed rule. Only the feature's status flag
        /// is recorded.
        /// </summary>
        public class StatusIndicatorInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public StatusIndicatorInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "StatusIndicator"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("StatusIndicator"));
                int installed = 0;
                if (result != 20)
                {
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("StatusIndicator", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Plain MSI install. Its installed flag is the only registry record.
        /// </summary>
        public class UsbRepairToolInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public UsbRepairToolInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "UsbRepairTool"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("UsbRepairTool"));
                int installed = 0;
                if (result != 20)
                {
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("UsbRepairTool", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Plain MSI install that writes only the status flag for the selected model.
        /// </summary>
        public class NetworkRepairToolInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public NetworkRepairToolInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "NetworkRepairTool"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("NetworkRepairTool"));
                int installed = 0;
                if (result != 20)
                {
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("NetworkRepairTool", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Installs the help package, records its status, and always writes the model registry
        /// values. The autorun entry receives the install path, which is empty when the install
        /// failed.
        /// </summary>
        public class RendatixHelpInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public RendatixHelpInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "RendatixHelp"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("RendatixHelp"));
                string installedPath = string.Empty;
                int installed = 0;
                if (result != 20)
                {
                    // The company name is read only on success because it is needed only for the
                    // path lookup.
                    string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                    installedPath = GetMsiInstalledPath(companyName, "RendatixHelp", "Path");
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("RendatixHelp", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                string modelName = GetConfigFileData(FUiParam, "Model", "ModelName");
                string bscModel = GetConfigFileData(FUiParam, "Model", "BscModel");
                RendatixHelpSetting.WriteRendatixHelpReg(FUiParam.modelIFKey, modelName, bscModel);
                RendatixHelpSetting.SetAutorunReg(installedPath);
                return result;
            }
        }

        /// <summary>
        /// Installs this feature's package and records its install path and status flag. A failure
        /// writes an empty path.
        /// </summary>
        public class QualeNiaInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public QualeNiaInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "QualeNia"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("QualeNia"));
                string installedPath = string.Empty;
                int installed = 0;
                if (result != 20)
                {
                    string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                    installedPath = GetMsiInstalledPath(companyName, "QualeNia", "Path");
                    installed = 1;
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegStringData("QualeNiaPath", installedPath, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("QualeNia", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Plain MSI install that records only the status flag.
        /// </summary>
        public class EvvaVelRxInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public EvvaVelRxInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "EvvaVelRx"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("EvvaVelRx"));
                int installed = 0;
                if (result != 20)
                {
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("EvvaVelRx", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Plain MSI install. Only the status flag is written for the model.
        /// </summary>
        public class WiaScannerUtilityInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public WiaScannerUtilityInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "WiaScannerUtility"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("WiaScannerUtility"));
                int installed = 0;
                if (result != 20)
                {
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("WiaScannerUtility", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Plain MSI install with no settings beyond the status flag.
        /// </summary>
        public class DeviceDetectInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public DeviceDetectInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "DeviceDetect"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("DeviceDetect"));
                int installed = 0;
                if (result != 20)
                {
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("DeviceDetect", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Installs the support tools package. For USB devices it records the tool path and gives
        /// the tool's folder administrator access; for network devices it blanks that path value.
        /// </summary>
        public class BrSupportToolsInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public BrSupportToolsInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "BrSupportTools"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("BrSupportTools"));
                int installed = 0;
                string toolPath = string.Empty;
                if (result != 20)
                {
                    string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                    installed = 1;
                    toolPath = GetMsiInstalledPath(companyName, "BrSupportTools", "DrvInfoToolPath");
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("BrSupportTools", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));

                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                // A device with neither node name nor IP address is treated as USB. Only then is
                // the tool path stored, which is empty if the install failed.
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    brMfInfo.WriteRegStringData("DriverInfoToolPath", toolPath, FUiParam.modelIFKey);
                    if (File.Exists(toolPath))
                    {
                        string toolFolder = Path.GetDirectoryName(toolPath);
                        try
                        {
                            // The access change applies only when the tool file exists. A failure
                            // is logged and does not alter the returned result.
                            SetupCommonLib.FileFolderOperation.DirectoryAccessControlAdmin(toolFolder);
                        }
                        catch (Exception ex)
                        {
                            ExportLogManager.WriteLog("BrSupportToolsInstallProcess --> " + ex.ToString());
                        }
                    }
                }
                else
                {
                    brMfInfo.WriteRegStringData("DriverInfoToolPath", "", FUiParam.modelIFKey);
                }
                return result;
            }
        }

        /// <summary>
        /// Plain MSI install, recording only the status flag.
        /// </summary>
        public class HowToGuideInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public HowToGuideInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "HowToGuide"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("HowToGuide"));
                int installed = 0;
                if (result != 20)
                {
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("HowToGuide", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Sets up the printer driver by connection type. Network devices get the driver MSI with
        /// port properties. With no USB port, success is assumed without installing. With a USB
        /// port, the device is re-enumerated, which may install the driver, and success also sets
        /// the resulting printer as default.
        /// </summary>
        public class PrinterDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public PrinterDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string arguments = string.Empty;
                int result = 20;
                int installed = 0;
                string driverName = GetConfigFileData(FUiParam, "Model", "PrinterDriverName");
                string featureKey = "PrinterDriver";
                string modulePath = GetInstallModulePath(FUiParam, featureKey);
                // A node name or IP address selects the network path, even when a USB port is also
                // present.
                if (!string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) || !string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    arguments = "DRIVERNAME=\"" + EscapeMsiPropertyValue(driverName)
                        + "\" PORTNAME=\"" + EscapeMsiPropertyValue(FUiParam.deviceInfo.nodeName)
                        + "\" IPADDRESS=\"" + EscapeMsiPropertyValue(FUiParam.deviceInfo.ipAddress)
                        + "\" BRMFINFOKEY=\"" + EscapeMsiPropertyValue(FUiParam.modelIFKey) + "\"";
                    result = MsiInstallWHQLDriver(modulePath, arguments, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("PrinterDriver"));
                    if (result != 20)
                    {
                        installed = 1;
                    }
                }
                else if (string.IsNullOrEmpty(FUiParam.deviceInfo.usbPort))
                {
                    result = 0;
                    installed = 1;
                }
                else if (SearchDeviceLib.SetupDiPrinterClass.ReenumrateDeviceInstance(GetConfigFileData(FUiParam, "Model", "DeviceID"), driverName))
                {
                    result = 0;
                    installed = 1;
                    string friendlyName = SetupCommonLib.HandlePrinterDriver.GetPrinterFriendlyName(driverName, FUiParam.deviceInfo.nodeName, FUiParam.deviceInfo.ipAddress, FUiParam.deviceInfo.usbPort);
                    // The default printer is set only when a matching friendly name is found, and
                    // the choice is logged with the connection details.
                    if (!string.IsNullOrEmpty(friendlyName))
                    {
                        SetupCommonLib.HandlePrinterDriver.DefaultPrinterSetting(friendlyName);
                        ExportLogManager.WriteLog("DefaultPrinterStting:" + friendlyName + " (" + FUiParam.deviceInfo.nodeName + ", " + FUiParam.deviceInfo.ipAddress + ", " + FUiParam.deviceInfo.usbPort + ")");
                    }
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegNumberData("Printer", installed.ToString(), FUiParam.modelIFKey);
                // Exposes the outcome on the shared selection so later steps can tell whether a
                // print queue was added.
                FUiParam.addPrintQueue = installed;
                // The package's version is stored even when nothing was installed, because it is
                // read from the package file rather than from the system.
                string version = SetupCommonLib.WindowsInstaller.GetPackageInfo(modulePath, "ProductVersion");
                brMfInfo.WriteRegStringData(featureKey + "_version", version, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("PrinterDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Installs the PS driver package for every connection type, using WHQL-dependent UI and
        /// the same FILE: fallback port as the fax driver.
        /// </summary>
        public class PsDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public PsDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int installed = 0;
                string driverName = GetConfigFileData(FUiParam, "Model", "PsDriverName");
                string langName = GetConfigFileData(FUiParam, "Lang", "LangName");
                // Japanese selections ("jpn", compared without regard to case) use a driver name
                // with "J" appended, so "ABC PS" becomes "ABC PSJ".
                if (string.Equals(langName, "jpn", StringComparison.OrdinalIgnoreCase))
                {
                    driverName += "J";
                }
                string usbPort = FUiParam.deviceInfo.usbPort;
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName)
                    && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress)
                    && string.IsNullOrEmpty(FUiParam.deviceInfo.usbPort))
                {
                    usbPort = "FILE:";
                }
                // Unlike the printer driver, this always passes USBPORT and LANGNAME together with
                // the network values.
                string arguments = "DRIVERNAME=\"" + EscapeMsiPropertyValue(driverName)
                    + "\" PORTNAME=\"" + EscapeMsiPropertyValue(FUiParam.deviceInfo.nodeName)
                    + "\" IPADDRESS=\"" + EscapeMsiPropertyValue(FUiParam.deviceInfo.ipAddress)
                    + "\" USBPORT=\"" + EscapeMsiPropertyValue(usbPort)
                    + "\" LANGNAME=\"" + EscapeMsiPropertyValue(langName)
                    + "\" BRMFINFOKEY=\"" + EscapeMsiPropertyValue(FUiParam.modelIFKey) + "\"";
                int result = MsiInstallWHQLDriver(GetInstallModulePath(FUiParam, "PsDriver"), arguments, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("PsDriver"));
                installed = 0;
                if (result != 20)
                {
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("PsDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Sets up the scanner driver by connection type. Network devices get the MSI. Silent USB
        /// installs are marked successful without action. Interactive USB installs re-enumerate the
        /// device by vendor and product ID.
        /// </summary>
        public class ScannerDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public ScannerDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string arguments = string.Empty;
                int result = 20;
                int installed = 0;
                string featureKey = "ScannerDriver";
                string modulePath = GetInstallModulePath(FUiParam, featureKey);
                if (!string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) || !string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    string driverName = GetConfigFileData(FUiParam, "Model", "ScannerDriverName");
                    string vendorId = GetConfigFileData(FUiParam, "Series", "VendorID");
                    string productId = GetConfigFileData(FUiParam, "Model", "ProductID");
                    string twainDir = GetConfigFileData(FUiParam, "Series", "TwainDir");
                    string twainName = GetConfigFileData(FUiParam, "Model", "TwainName");
                    // PRODUCTID joins the escaped vendor and product IDs with "&". Vendor "AAAA"
                    // and product "BBBB" give PRODUCTID="AAAA&BBBB".
                    arguments = "DRIVERNAME=\"" + EscapeMsiPropertyValue(driverName)
                        + "\" NODENAME=\"" + EscapeMsiPropertyValue(FUiParam.deviceInfo.nodeName)
                        + "\" IPADDRESS=\"" + EscapeMsiPropertyValue(FUiParam.deviceInfo.ipAddress)
                        + "\" PRODUCTID=\"" + EscapeMsiPropertyValue(vendorId) + "&" + EscapeMsiPropertyValue(productId)
                        + "\" TWAINDIR=\"" + EscapeMsiPropertyValue(twainDir)
                        + "\" TWAINNAME=\"" + EscapeMsiPropertyValue(twainName)
                        + "\" BRMFINFOMODELIFKEY=\"" + EscapeMsiPropertyValue(FUiParam.modelIFKey) + "\"";
                    result = MsiInstallWHQLDriver(modulePath, arguments, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("ScannerDriver"));
                    if (result != 20)
                    {
                        installed = 1;
                    }
                }
                else if (FUiParam.GetSilentType() == UiInfoLib.UiSelectedParameterConstants.SilentType.TYPE_SILENT)
                {
                    result = 0;
                    installed = 1;
                }
                else
                {
                    string vendorId = GetConfigFileData(FUiParam, "Series", "VendorID");
                    string productId = GetConfigFileData(FUiParam, "Model", "ProductID");
                    string driverName = GetConfigFileData(FUiParam, "Model", "ScannerDriverName");
                    // Only a true return from re-enumeration marks success. Otherwise the defaults
                    // (20 and 0) are recorded.
                    if (SearchDeviceLib.SetupDiImageClass.ReenumrateDeviceInstance(vendorId, productId, driverName))
                    {
                        result = 0;
                        installed = 1;
                    }
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                brMfInfo.WriteRegNumberData("Scanner", installed.ToString(), FUiParam.modelIFKey);
                string version = SetupCommonLib.WindowsInstaller.GetPackageInfo(modulePath, "ProductVersion");
                brMfInfo.WriteRegStringData(featureKey + "_version", version, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("ScannerDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Installs the 64-bit scanner add-on only when the scanner driver is already recorded as
        /// installed for this model. Otherwise it logs a skip and returns 10 without writing any
        /// registry values.
        /// </summary>
        public class ScannerDriver64InstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public ScannerDriver64InstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string arguments = string.Empty;
                int result = 20;
                int installed = 0;
                if (InstalledState("ScannerDriver"))
                {
                    BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                    string modulePath = GetInstallModulePath(FUiParam, "ScannerDriver64");
                    string twainPath;
                    string interfaceType;
                    // The TWAIN path is read from the model's registry for network devices and
                    // computed by GetTwainPath for USB. The interface type is the fixed word LAN
                    // or USB.
                    if (!string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) || !string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                    {
                        twainPath = brMfInfo.GetBrMfInfoValue(FUiParam.modelIFKey, "TwainPath");
                        interfaceType = "LAN";
                    }
                    else
                    {
                        twainPath = brMfInfo.GetTwainPath(FUiParam);
                        interfaceType = "USB";
                    }
                    string twainName = GetConfigFileData(FUiParam, "Model", "TwainName");
                    // INTERFACETYPE is not escaped because it can only be one of the two fixed
                    // literals above.
                    arguments = "TWAINNAME=\"" + EscapeMsiPropertyValue(twainName)
                        + "\" BRMFINFOMODELIFKEY=\"" + EscapeMsiPropertyValue(FUiParam.modelIFKey)
                        + "\" TWAIN32PATH=\"" + EscapeMsiPropertyValue(twainPath)
                        + "\" INTERFACETYPE=\"" + interfaceType + "\"";
                    // Uses the remove-then-install variant, so an existing copy is uninstalled
                    // first even if it is the same version.
                    result = MsiInstallAlwaysRemoveInstall(modulePath, arguments, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("ScannerDriver_x64"));
                    if (result != 20)
                    {
                        installed = 1;
                    }
                    brMfInfo.WriteRegNumberData("Scanner64", installed.ToString(), FUiParam.modelIFKey);
                    string version = SetupCommonLib.WindowsInstaller.GetPackageInfo(modulePath, "ProductVersion");
                    brMfInfo.WriteRegStringData("ScannerDriver64_version", version, FUiParam.modelIFKey);
                    InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                    installedInfo.WriteFeatureInstalledStatus("ScannerDriver64", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                }
                else
                {
                    ExportLogManager.WriteLog("      ScannerDriver64 Skip.");
                    result = 10;
                }
                return result;
            }

            /// <summary>
            /// True only when the stored status for the feature and model equals 1. Any other
            /// stored value, such as 0, gives false. The company name comes from ConfigFileInfo
            /// filled from the selection rather than from GetConfigFileData.
            /// </summary>
            public bool InstalledState(string featureName)
            {
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                SetupCommonLib.ConfigFileInfo cfInfo = new SetupCommonLib.ConfigFileInfo();
                cfInfo.AddUiSelectedParameterInfo(FUiParam);
                string companyName = cfInfo["Series", "Company"];
                if (installedInfo.GetFeatureInstalledStatus(featureName, FUiParam.modelIFKey, companyName) != 1)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Runs no MSI. For network devices it fails with 20. With no USB port it succeeds without
        /// action. With a USB port it re-enumerates the port device. The package version is
        /// recorded in every case.
        /// </summary>
        public class PortDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public PortDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = 20;
                int installed = 0;
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    if (string.IsNullOrEmpty(FUiParam.deviceInfo.usbPort))
                    {
                        result = 0;
                        installed = 1;
                    }
                    else
                    {
                        string vendorId = GetConfigFileData(FUiParam, "Series", "VendorID");
                        string productId = GetConfigFileData(FUiParam, "Model", "ProductID");
                        string driverName = GetConfigFileData(FUiParam, "Model", "PortDriverName");
                        OperatingSystem os = Environment.OSVersion;
                        // When the OS version reads exactly 5.2, the driver name gets " Remote
                        // Setup Port" appended before re-enumeration.
                        if (os.Version.Major == 5 && os.Version.Minor == 2)
                        {
                            driverName += " Remote Setup Port";
                        }
                        if (SearchDeviceLib.SetupDiPortClass.ReenumrateDeviceInstance(vendorId, productId, driverName))
                        {
                            result = 0;
                            installed = 1;
                        }
                    }
                }
                // The version is taken from the package file, so it is written even when the
                // outcome was 20.
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                string featureKey = "PortDriver";
                string version = SetupCommonLib.WindowsInstaller.GetPackageInfo(GetInstallModulePath(FUiParam, featureKey), "ProductVersion");
                brMfInfo.WriteRegStringData(featureKey + "_version", version, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("PortDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Runs no package. Success is reported for any non-network device and failure for network
        /// devices, and the package version is stored either way.
        /// </summary>
        public class IPPoverUSBDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public IPPoverUSBDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = 20;
                int installed = 0;
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    result = 0;
                    installed = 1;
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                string featureKey = "IPPoverUSBDriver";
                string version = SetupCommonLib.WindowsInstaller.GetPackageInfo(GetInstallModulePath(FUiParam, featureKey), "ProductVersion");
                brMfInfo.WriteRegStringData(featureKey + "_version", version, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("IPPoverUSBDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Runs no MSI. Network devices fail, silent USB installs succeed without action, and
        /// interactive USB installs re-enumerate the device with the PJL driver name. The version
        /// is recorded in every case.
        /// </summary>
        public class PJLDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public PJLDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = 20;
                int installed = 0;
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    if (FUiParam.GetSilentType() == UiInfoLib.UiSelectedParameterConstants.SilentType.TYPE_SILENT)
                    {
                        result = 0;
                        installed = 1;
                    }
                    else
                    {
                        string vendorId = GetConfigFileData(FUiParam, "Series", "VendorID");
                        string productId = GetConfigFileData(FUiParam, "Model", "ProductID");
                        string driverName = GetConfigFileData(FUiParam, "Model", "PjlDriverName");
                        if (SearchDeviceLib.SetupDiPjlClass.ReenumrateDeviceInstance(vendorId, productId, driverName))
                        {
                            result = 0;
                            installed = 1;
                        }
                    }
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                string featureKey = "PjlDriver";
                string version = SetupCommonLib.WindowsInstaller.GetPackageInfo(GetInstallModulePath(FUiParam, featureKey), "ProductVersion");
                brMfInfo.WriteRegStringData(featureKey + "_version", version, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("PjlDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Same pattern as the PJL driver with the WF driver name and device class: silent USB
        /// succeeds, interactive USB depends on re-enumeration, and network fails.
        /// </summary>
        public class WFDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public WFDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = 20;
                int installed = 0;
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    if (FUiParam.GetSilentType() == UiInfoLib.UiSelectedParameterConstants.SilentType.TYPE_SILENT)
                    {
                        result = 0;
                        installed = 1;
                    }
                    else
                    {
                        string vendorId = GetConfigFileData(FUiParam, "Series", "VendorID");
                        string productId = GetConfigFileData(FUiParam, "Model", "ProductID");
                        string driverName = GetConfigFileData(FUiParam, "Model", "WFDriverName");
                        if (SearchDeviceLib.SetupDiWFClass.ReenumrateDeviceInstance(vendorId, productId, driverName))
                        {
                            result = 0;
                            installed = 1;
                        }
                    }
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                string featureKey = "WFDriver";
                string version = SetupCommonLib.WindowsInstaller.GetPackageInfo(GetInstallModulePath(FUiParam, featureKey), "ProductVersion");
                brMfInfo.WriteRegStringData(featureKey + "_version", version, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("WFDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Runs no MSI. Success without action when there is no USB port; otherwise a USB
        /// re-enumeration that also passes the configured interface ID. Network devices fail.
        /// </summary>
        public class HttpOverUSBDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public HttpOverUSBDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = 20;
                int installed = 0;
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    if (string.IsNullOrEmpty(FUiParam.deviceInfo.usbPort))
                    {
                        result = 0;
                        installed = 1;
                    }
                    else
                    {
                        string vendorId = GetConfigFileData(FUiParam, "Series", "VendorID");
                        string productId = GetConfigFileData(FUiParam, "Model", "ProductID");
                        string driverName = GetConfigFileData(FUiParam, "Model", "HttpOverUSBDriverName");
                        string interfaceId = GetConfigFileData(FUiParam, "InterfaceID", "HttpOverUSBDriver");
                        if (SearchDeviceLib.SetupDiHttpOverUSBClass.ReenumrateDeviceInstance(vendorId, productId, driverName, interfaceId))
                        {
                            result = 0;
                            installed = 1;
                        }
                    }
                }
                BrMfInfoRegistry brMfInfo = new BrMfInfoRegistry();
                string featureKey = "HttpOverUSBDriver";
                string version = SetupCommonLib.WindowsInstaller.GetPackageInfo(GetInstallModulePath(FUiParam, featureKey), "ProductVersion");
                brMfInfo.WriteRegStringData(featureKey + "_version", version, FUiParam.modelIFKey);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("HttpOverUSBDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Records the driver as present only for non-network devices. Unlike the other driver
        /// cases it writes no version value.
        /// </summary>
        public class StoreDriverInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public StoreDriverInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = 20;
                int installed = 0;
                if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    result = 0;
                    installed = 1;
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("StoreDriver", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return result;
            }
        }

        /// <summary>
        /// Maps the runtime installer's boolean to 0 or 20 and writes no status flag.
        /// </summary>
        public class VCRuntimeInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public VCRuntimeInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = 20;
                if (OptionalSoftwareLibrary.VCRuntime.RuntimeInstall())
                {
                    result = 0;
                }
                return result;
            }
        }

        /// <summary>
        /// Maps the helper's boolean result to 0 or 20. The helper receives the whole selection.
        /// </summary>
        public class CDLabelerInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public CDLabelerInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                int result = 20;
                if (OptionalSoftwareLibrary.CDLabeler.Install(FUiParam))
                {
                    result = 0;
                }
                return result;
            }
        }

        /// <summary>
        /// Copies the user guide folder for the selected language into a fixed Program Files
        /// location and always reports success. Any exception from the copy propagates out of
        /// Install, and the status flag is then not written.
        /// </summary>
        public class UserGuideProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public UserGuideProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                // Builds the same combined config as GetConfigFileData once, so all three lookups
                // below share one instance.
                SetupCommonLib.ConfigFileInfo configInfo = new SetupCommonLib.ConfigFileInfo();
                configInfo.AddFileInfo(FUiParam.datFilesInfo["SeriesDat"], true);
                configInfo.AddFileInfo(FUiParam.datFilesInfo["ModelDat"], true);
                configInfo.AddFileInfo(FUiParam.datFilesInfo["LangDat"], true);
                if (FUiParam.datFilesInfo.ContainsKey("ExceptionDat") && File.Exists(FUiParam.datFilesInfo["ExceptionDat"]))
                {
                    configInfo.AddFileInfo(FUiParam.datFilesInfo["ExceptionDat"], true);
                }
                // The configured path acts as a format string: a "{0}" in it is replaced with the
                // language name. For example, "Guide\{0}" with language "eng" becomes "Guide\eng"
                // under the assembly folder. Other braces would make string.Format throw.
                string sourcePath = string.Format(
                    Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), configInfo["FilePath", "UserGuide"]),
                    FUiParam.GetUserGuideLangName());
                // The target path is built from Program Files, the company name, "UserGuide", the
                // series ID and the language name, in that order.
                string targetPath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    configInfo["Series", "Company"],
                    "UserGuide",
                    configInfo["Series", "SeriesID"],
                    FUiParam.GetUserGuideLangName());
                CopyFiles(sourcePath, targetPath);
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                // Status 1 is written unconditionally because reaching here means the copy
                // finished without throwing.
                installedInfo.WriteFeatureInstalledStatus("UserGuide", 1, FUiParam.modelIFKey, GetCompanyName(FUiParam));
                return 0;
            }

            /// <summary>
            /// Recursively mirrors sourcePath into targetPath, overwriting same-named files. Files
            /// already at the target that are absent from the source are left in place.
            /// </summary>
            private void CopyFiles(string sourcePath, string targetPath)
            {
                if (!Directory.Exists(targetPath))
                {
                    Directory.CreateDirectory(targetPath);
                    // A newly created folder takes the source folder's attributes. An existing
                    // target folder keeps its own.
                    File.SetAttributes(targetPath, File.GetAttributes(sourcePath));
                }
                // A trailing separator is added so the plain concatenation below forms valid child
                // paths. "C:\X" becomes "C:\X\".
                if (targetPath[targetPath.Length - 1] != Path.DirectorySeparatorChar)
                {
                    targetPath = targetPath + Path.DirectorySeparatorChar.ToString();
                }
                foreach (string sourceFile in Directory.GetFiles(sourcePath))
                {
                    string targetFile = targetPath + Path.GetFileName(sourceFile);
                    if (File.Exists(targetFile))
                    {
                        FileAttributes attributes = File.GetAttributes(targetFile);
                        // The read-only bit is cleared first because File.Copy with overwrite
                        // fails on a read-only destination.
                        if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            File.SetAttributes(targetFile, attributes & ~FileAttributes.ReadOnly);
                        }
                    }
                    File.Copy(sourceFile, targetFile, true);
                }
                foreach (string sourceDirectory in Directory.GetDirectories(sourcePath))
                {
                    // Each subfolder is copied by recursion into a target subfolder of the same
                    // name, which is created on entry.
                    CopyFiles(sourceDirectory, targetPath + Path.GetFileName(sourceDirectory));
                }
            }
        }

        /// <summary>
        /// Installs the update notifier with the same counter handling as the other app-update
        /// features, then writes its registry settings under a key chosen from the model's print
        /// type and the selected drivers.
        /// </summary>
        public class SoftwareUpdateInstallProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public SoftwareUpdateInstallProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            public override int Install()
            {
                string companyName = GetConfigFileData(FUiParam, "Series", "Company");
                bool wasInstalled = InstalledInformationRegistry.CheckInstalled(companyName, "SoftwareUpdateNotification");
                int result = MsiInstallApplication(GetInstallModulePath(FUiParam, "SoftwareUpdateNotification"), string.Empty, IsOemModel(FUiParam) ? string.Empty : CreateMsiLogFilePath("SoftwareUpdateNotification"));
                int installed = 0;
                if (result != 20)
                {
                    installed = 1;
                    if (!FUiParam.Oem)
                    {
                        if (!wasInstalled)
                        {
                            AppUpdateRegistry.IncrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_SUT);
                        }
                        string displayName = MainViewModel.ResourceProvider.GetResource(ResourceID.INSTALL_CHK_SOFTWAREUPDATE);
                        AppUpdateRegistry.SetupModelRegistry(GetConfigFileData(FUiParam, "Model", "ModelName"), AppUpdateRegistry.OpenConstants.REG_KEYNAME_SUT);
                        string version = GetMsiInstalledVersion(companyName, "SoftwareUpdateNotification", "Version");
                        AppUpdateRegistry.SetupCommonRegistry(AppUpdateRegistry.OpenConstants.REG_KEYNAME_SUT, displayName, version);
                    }
                }
                else if (!FUiParam.Oem)
                {
                    if (wasInstalled)
                    {
                        AppUpdateRegistry.DecrementInstallCount(AppUpdateRegistry.OpenConstants.REG_KEYNAME_SUT);
                    }
                }
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                installedInfo.WriteFeatureInstalledStatus("SoftwareUpdateNotification", installed, FUiParam.modelIFKey, GetCompanyName(FUiParam));

                string keyName;
                // A PrintType of "0" keys the settings by the model key. Otherwise the choice
                // follows the status monitor's order: standard printer driver if selected, else PS
                // driver if selected, else the standard printer driver name.
                if (string.Compare(GetConfigFileData(FUiParam, "Series", "PrintType"), "0", true) == 0)
                {
                    keyName = FUiParam.modelIFKey;
                }
                else if (FUiParam.featureSelected.Contains("PrinterDriver"))
                {
                    keyName = GetConfigFileData(FUiParam, "Model", "PrinterDriverName");
                }
                else if (FUiParam.featureSelected.Contains("PsDriver"))
                {
                    keyName = GetConfigFileData(FUiParam, "Model", "PsDriverName");
                }
                else
                {
                    keyName = GetConfigFileData(FUiParam, "Model", "PrinterDriverName");
                }
                string modelName = GetConfigFileData(FUiParam, "Model", "ModelName");
                string bscModel = GetConfigFileData(FUiParam, "Model", "BscModel");
                string iniName = GetConfigFileData(FUiParam, "Series", "SoftwareUpdateNotificationIni");
                SoftwareUpdateNotificationSettings.WriteReg(keyName, modelName, bscModel, iniName);
                return result;
            }
        }

        /// <summary>
        /// Delegates to the optional-software helper with a shortcut flag and a path key, and maps
        /// its boolean result to 0 or 20.
        /// </summary>
        public class iPrintAndScanInstallProccess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            private bool createShortCut;
            private string pathKey;

            public iPrintAndScanInstallProccess(UiInfoLib.UiSelectedParameter uiParam, bool createShortCut, string pathKey)
            {
                FUiParam = uiParam;
                this.createShortCut = createShortCut;
                this.pathKey = pathKey;
            }

            public override int Install()
            {
                int result = 20;
                if (OptionalSoftwareLibrary.iPrintAndScan.Install(FUiParam, createShortCut, pathKey))
                {
                    result = 0;
                }
                return result;
            }
        }

        /// <summary>
        /// Wrapper that installs with a shortcut, using the key "iPrint&amp;Scan".
        /// </summary>
        public class iPrintAndScanWithSCInstallProccess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            private SoftwareInstallProcessFactory.iPrintAndScanInstallProccess InstallProc;

            public iPrintAndScanWithSCInstallProccess(UiInfoLib.UiSelectedParameter uiParam)
            {
                InstallProc = new iPrintAndScanInstallProccess(uiParam, true, "iPrint&Scan");
            }

            public override int Install()
            {
                return InstallProc.Install();
            }
        }

        /// <summary>
        /// Wrapper that installs without a shortcut, using the key
        /// "iPrint&amp;ScanWithoutShortCut".
        /// </summary>
        public class iPrintAndScanWithoutSCInstallProccess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            private SoftwareInstallProcessFactory.iPrintAndScanInstallProccess InstallProc;

            public iPrintAndScanWithoutSCInstallProccess(UiInfoLib.UiSelectedParameter uiParam)
            {
                InstallProc = new iPrintAndScanInstallProccess(uiParam, false, "iPrint&ScanWithoutShortCut");
            }

            public override int Install()
            {
                return InstallProc.Install();
            }
        }

        /// <summary>
        /// Post-install setup bound to the "InfoSettings" key. It runs after features are decided
        /// and reads their recorded install state to choose scan-event targets, shortcuts and the
        /// firmware check.
        /// </summary>
        public class MachineDependentInfoProcess : SoftwareInstallProcessFactory.AbstractSoftwareInstallProcess
        {
            public MachineDependentInfoProcess(UiInfoLib.UiSelectedParameter uiParam)
            {
                FUiParam = uiParam;
            }

            /// <summary>
            /// Always returns 0. Failures in its steps are logged or swallowed by the helpers
            /// rather than reported through the result.
            /// </summary>
            public override int Install()
            {
                // Scan events are registered only when a scanner driver was selected now or
                // recorded earlier. The application target is chosen in order: a selected or
                // recorded ".mfp"/".ds" feature first, else the other scan application if it is
                // installed.
                if (this.IsScannerDriverInstalledForTargetDevice())
                {
                    if (this.IsControlCenter4InstalledForTargetDevice())
                    {
                        this.RegisterWiaEvent("ControlCenter4");
                    }
                    else if (OptionalSoftwareLibrary.iPrintAndScan.IsInstalled())
                    {
                        this.RegisterWiaEvent("Rendatix iPrint&Scan");
                    }
                }

                // An empty base URL skips the web shortcut step entirely.
                string baseUrl = SetupCommonLib.LinkInfo.GetCreativeCenterUrl(FUiParam, InstUI.SoftwareInstallLibrary.WebTracking.AppParam.WIN_DESKTOP);
                if (!string.IsNullOrEmpty(baseUrl))
                {
                    string cpmPath = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                        "Rendatix",
                        "CreativeCenter");

                    // Creation failures are logged, and the following existence check then skips
                    // the shortcut.
                    if (!Directory.Exists(cpmPath))
                    {
                        try
                        {
                            Directory.CreateDirectory(cpmPath);
                        }
                        catch (Exception e)
                        {
                            ExportLogManager.WriteLog("CreateDirectory(CreativeCenter) --> " + e.ToString());
                        }
                    }

                    if (Directory.Exists(cpmPath))
                    {
                        string fixedStartingPointUrl;
                        try
                        {
                            // The model name is URL-escaped. A null name makes EscapeDataString
                            // throw, and the empty string is used instead.
                            fixedStartingPointUrl = Uri.EscapeDataString(FUiParam.deviceInfo.modelName);
                        }
                        catch
                        {
                            fixedStartingPointUrl = string.Empty;
                        }

                        // The base URL is treated as a format string. Any "{0}", "{1}" and "{2}"
                        // in it receive the fixed "desktop-shortcut" marker, the escaped model
                        // name and the device serial number, in that order.
                        string url = string.Format(
                            baseUrl,
                            "desktop-shortcut",
                            fixedStartingPointUrl,
                            FUiParam.deviceInfo.serialNumber);

                        // The icon is used only if the file already exists in the folder.
                        // Otherwise both the .url file and the desktop link are created without an
                        // icon.
                        var iconPath = Path.Combine(cpmPath, "cc.ico");
                        if (!File.Exists(iconPath))
                        {
                            iconPath = string.Empty;
                        }

                        string shortcutPath = Path.Combine(cpmPath, "Rendatix Creative Center.url");
                        // The .url file is written into the program folder, and the all-users
                        // desktop gets a .lnk pointing at it only if that write succeeded.
                        if (this.CreateUrlFile(shortcutPath, url, iconPath))
                        {
                            string linkPath = Path.Combine(
                                Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory),
                                "Rendatix Creative Center.lnk");
                            this.CreateShortCut(linkPath, shortcutPath, iconPath);
                        }
                    }
                }

                // Registry setup for the model runs on every call. The printer name read
                // afterwards is what BrMfInfoRegistry holds for this model key.
                BrMflProRegistry.SetupRegistry(FUiParam);
                BrMfInfoRegistry brMfInfoRegistry = new BrMfInfoRegistry();
                brMfInfoRegistry.SetupRegistry(FUiParam);
                string printerName = brMfInfoRegistry.GetBrMfInfoValue(FUiParam.modelIFKey, "PrinterName");
                UiInfoLib.UiSelectedParameterConstants.DeviceType deviceType = FUiParam.GetDeviceType();
                bool isODM = FUiParam.IsODM();
                // The firmware tool check runs only when enabled. Scanner-type devices always use
                // the DS mode; other devices need a printer name, so a printer-type device without
                // a queue skips the check.
                if (FUiParam.IsFirmUpdateCheck())
                {
                    if (!string.IsNullOrEmpty(printerName)
                        && deviceType != UiInfoLib.UiSelectedParameterConstants.DeviceType.SCANNER)
                    {
                        this.CheckFirmUpdate(FUiParam.modelIFKey, isODM, false);
                    }
                    else if (deviceType == UiInfoLib.UiSelectedParameterConstants.DeviceType.SCANNER)
                    {
                        this.CheckFirmUpdate(FUiParam.modelIFKey, isODM, true);
                    }
                }

                // && binds tighter than ||. The shortcut is considered when a printer name exists
                // and cut-print is enabled, or when the printer driver is recorded installed in a
                // silent install with cut-print enabled.
                if ((!string.IsNullOrEmpty(printerName) && FUiParam.IsCutPrint())
                    || this.InstalledState("PrinterDriver")
                    && FUiParam.GetSilentType() == UiInfoLib.UiSelectedParameterConstants.SilentType.TYPE_SILENT && FUiParam.IsCutPrint())
                {
                    // Any existing cut-print shortcut, found under any section's link name,
                    // prevents creating another.
                    if (!this.IsExistCutPrintGuideShortCut())
                    {
                        var cutPrintGuideLinkName = MainViewModel.ResourceProvider.GetResource("CUTPRINT_STR_LINK");
                        // The code treats a lookup that returns the key text itself as a missing
                        // string and then creates no shortcut.
                        if (!string.Equals(cutPrintGuideLinkName, "CUTPRINT_STR_LINK"))
                        {
                            var shortcutPath = System.IO.Path.Combine(
                               Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory),
                               cutPrintGuideLinkName + ".url");

                            string url = SetupCommonLib.LinkInfo.GetCutPrintGuideUrl(FUiParam, InstUI.SoftwareInstallLibrary.WebTracking.AppParam.WIN_DESKTOP);
                            // An existing file of the same name is not overwritten.
                            if (!File.Exists(shortcutPath))
                            {
                                CreateUrlFile(shortcutPath, url, string.Empty);
                            }
                        }
                    }
                }

                if (!String.IsNullOrEmpty(printerName))
                {
                    // Printer parameters are read only when a queue name exists. The call's return
                    // value is not used here.
                    FUiParam.GetPrinterCurrentParam(printerName, "CopiedQueue");
                    FUiParam.GetPrinterCurrentParam(printerName, "Duplex");
                }

                // Writes the model information file on every run, whatever happened in the earlier
                // steps.
                QualeNiaSetting qualeNiaSet = new QualeNiaSetting(FUiParam);
                qualeNiaSet.CreateModelInfoFile();

                return 0;
            }

            #region WIA
            /// <summary>
            /// Downloads the firmware update tool for the model and stores a successful result on
            /// the global selection for later steps. Failures are only logged.
            /// </summary>
            private void CheckFirmUpdate(string modelIFKey, bool isODM = false, bool isDSModel = false)
            {
                var service = new FirmUpdateCheck.FirmUpdate.FirmUpdateService();
                // Blocks on the asynchronous download through .Result with a null cancellation
                // token. An exception thrown by the task surfaces here wrapped in
                // AggregateException.
                var result = service.DownloadFirmUpdateTool(
                    modelIFKey,
                    default(System.Threading.CancellationToken?),
                    isODM,
                    isDSModel).Result;

                if (result.succeed)
                {
                    MainViewModel.SelectedParam.firmUpdateServiceResult = result;
                }
                else
                {
                    ExportLogManager.WriteLog("CheckFirmUpdate Fail : DownloadFirmUpdateTool( " + modelIFKey + " )");
                    // The result's exception is logged only when present, after the failure line
                    // naming the model key.
                    if (result.e != null)
                    {
                        ExportLogManager.WriteLog(result.e.ToString());
                    }
                }
            }

            /// <summary>
            /// True when the scanner driver was selected this run or has stored status 1 for the
            /// model.
            /// </summary>
            private bool IsScannerDriverInstalledForTargetDevice()
            {
                return FUiParam.featureSelected.Contains("ScannerDriver") || this.InstalledState("ScannerDriver");
            }

            /// <summary>
            /// Checks both variant keys in both the current selection and the stored status. Any
            /// one match is enough.
            /// </summary>
            private bool IsControlCenter4InstalledForTargetDevice()
            {
                return FUiParam.featureSelected.Contains("ControlCenter4.mfp")
                    || FUiParam.featureSelected.Contains("ControlCenter4.ds")
                    || this.InstalledState("ControlCenter4.mfp")
                    || this.InstalledState("ControlCenter4.ds");
            }

            /// <summary>
            /// Registers scan-button events for targetKeyName. It uses the event manager when it is
            /// available and falls back to an external tool that needs the scanner name. Any
            /// exception is logged and gives false.
            /// </summary>
            private bool RegisterWiaEvent(string targetKeyName)
            {
                try
                {

                    WiaEventManager wiEvMana = new WiaEventManager();
                    if (wiEvMana.IsAvaiable)
                    {
                        // Network devices register by node name and IP address.
                        if (!String.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress)
                            || !String.IsNullOrEmpty(FUiParam.deviceInfo.nodeName))
                        {
                            return (wiEvMana.RegisterWithNetwork(targetKeyName, FUiParam.deviceInfo.nodeName, FUiParam.deviceInfo.ipAddress));
                        }
                        else if (FUiParam.GetSilentType() == UiInfoLib.UiSelectedParameterConstants.SilentType.TYPE_SILENT)
                        {
                            return true;
                        }
                        else
                        {
                            string vid = GetConfigFileData(FUiParam, "Series", "VendorID");
                            string pid = GetConfigFileData(FUiParam, "Model", "ProductID");
                            // Interactive USB installs register by the configured vendor and
                            // product IDs.
                            return wiEvMana.RegisterWithUSB(targetKeyName, vid, pid);
                        }
                    }
                    else
                    {
                        // When the manager is unavailable and no scanner name can be found,
                        // nothing runs and false is returned.
                        string scannerName = this.GetScannerName();
                        if (!string.IsNullOrEmpty(scannerName))
                        {
                            return this.StartWiEvRgExe(scannerName, targetKeyName);
                        }
                    }
                }
                catch (Exception E)
                {
                    ExportLogManager.WriteLog(E.ToString());
                }
                return (false);
            }

            /// <summary>
            /// Finds the scanner name for the fallback tool. Network devices read it from the
            /// model's registry; USB devices use the configured driver name.
            /// </summary>
            private string GetScannerName()
            {
                string scannerName = string.Empty;
                BrMfInfoRegistry bmirg = new BrMfInfoRegistry();
                if (!String.IsNullOrEmpty(FUiParam.deviceInfo.nodeName)
                    || !String.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                {
                    scannerName = bmirg.GetBrMfInfoValue(FUiParam.modelIFKey, "ScannerName");
                }
                else
                {
                    scannerName = GetConfigFileData(FUiParam, "Model", "ScannerDriverName");

                    // A silent install clears the name when the USB driver check fails, which
                    // makes the caller skip registration.
                    if (!SearchDeviceLib.SetupDiImageClass.IsTargetUSBDriver(scannerName)
                    && FUiParam.Silent)
                    {
                        scannerName = string.Empty;
                    }
                }


                return scannerName;
            }

            /// <summary>
            /// Runs the registration tool in the SupportModules\BrWiEvRg folder next to the
            /// assembly and waits for it to finish. Only a thrown exception gives false. When the
            /// file is absent nothing runs and true is returned.
            /// </summary>
            private bool StartWiEvRgExe(string scannerName, string targetKeyName)
            {
                bool ret = true;

                string exeFilepath = Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    "SupportModules",
                    "BrWiEvRg",
                    "BrWiEvRg.exe");

                if (File.Exists(exeFilepath))
                {
                    // Quotes are stripped from the scanner name so it cannot break the quoting.
                    // Name ABC"1 and target T give /R /M="ABC1" /A="T".
                    string args = "/R /M=\"" + scannerName.Replace("\"", string.Empty) + "\""
                                              + " /A=\"" + targetKeyName + "\"";
                    System.Diagnostics.Process process = null;
                    try
                    {
                        process = System.Diagnostics.Process.Start(exeFilepath, args);
                        process.WaitForExit();
                    }
                    catch (Exception ex)
                    {
                        ExportLogManager.WriteLog(exeFilepath + " " + ex.Message);
                        ret = false;
                    }
                    finally
                    {
                        if (process != null)
                        {
                            process.Close();
                        }
                    }
                }
                return ret;
            }

            #endregion WIA

            #region CreateShortCut


            /// <summary>
            /// Writes an internet shortcut file in INI form: a section header, the URL line, and
            /// icon lines only when an icon path is given. The file is overwritten if present.
            /// Returns true only after the writer closes without error.
            /// </summary>
            private bool CreateUrlFile(string urlFilePath, string url, string iconPath)
            {
                bool ret = false;
                try
                {
                    // The file is encoded as Shift-JIS; characters it cannot represent are not
                    // written as given.
                    System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");

                    using (StreamWriter sw = new StreamWriter(urlFilePath, false, sjisEnc))
                    {
                        sw.WriteLine("[InternetShortcut]");
                        sw.WriteLine("URL=" + url);
                        if (!string.IsNullOrEmpty(iconPath))
                        {
                            sw.WriteLine("IconFile=" + iconPath);
                            sw.WriteLine("IconIndex=0");
                        }
                    }
                    ret = true;
                }
                catch (Exception ex)
                {
                    ExportLogManager.WriteLog("CreateUrlFile --> " + ex.ToString());
                }

                return ret;
            }

            /// <summary>
            /// shortcutPath is the .lnk file to create and linkPath is its target, here the .url
            /// file. Every exception is swallowed, so a failure leaves no link and no log entry.
            /// </summary>
            private void CreateShortCut(string shortcutPath, string linkPath, string iconPath)
            {
                try
                {
                    // Creates the shell object from the COM class this GUID identifies and drives
                    // it through dynamic binding.
                    Type shellType = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
                    dynamic shell = Activator.CreateInstance(shellType);
                    dynamic shortcut = shell.CreateShortcut(shortcutPath);

                    shortcut.TargetPath = linkPath;
                    if (!string.IsNullOrEmpty(iconPath))
                    {
                        // The ",0" suffix selects the first icon in the file.
                        shortcut.IconLocation = iconPath + ",0";
                    }

                    // Save is invoked by reflection on the shortcut object, which writes the .lnk
                    // to disk.
                    shellType.InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, shortcut, null);

                    // Both COM objects are released explicitly; an exception before this point
                    // skips the release.
                    Marshal.FinalReleaseComObject(shortcut);
                    Marshal.FinalReleaseComObject(shell);
                }
                catch { }
            }

            /// <summary>
            /// Scans every section of Resource.dat next to the assembly for a cut-print link name
            /// and checks the all-users desktop for &lt;name&gt;.url. A shortcut created under any
            /// section therefore counts. Errors reading the file give false.
            /// </summary>
            private bool IsExistCutPrintGuideShortCut()
            {
                bool exists = false;
                try
                {
                    SetupCommonLib.IniFile resourceFile = new SetupCommonLib.IniFile(Path.Combine(
                        Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                        "Resource.dat"));
                    foreach (string section in resourceFile.EnumSections())
                    {
                        string linkName = resourceFile[section, "CUTPRINT_STR_LINK"];
                        if (!string.IsNullOrEmpty(linkName)
                            && File.Exists(Path.Combine(
                                Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory),
                                linkName + ".url")))
                        {
                            ExportLogManager.WriteLog("Exist cutPrintGuide shortcut[" + linkName + "]");
                            exists = true;
                            break;
                        }
                    }
                }
                catch { }
                return exists;
            }
            #endregion //CreateShortCut

            #region INSTALLED

            /// <summary>
            /// Same check as in the 64-bit scanner process: true only when the stored status for
            /// the feature and model is exactly 1, with the company taken from ConfigFileInfo
            /// filled from the selection.
            /// </summary>
            public bool InstalledState(string featureName)
            {
                InstalledInformationRegistry installedInfo = new InstalledInformationRegistry();
                SetupCommonLib.ConfigFileInfo cfInfo = new SetupCommonLib.ConfigFileInfo();

                cfInfo.AddUiSelectedParameterInfo(FUiParam);
                string companyName = cfInfo["Series", "Company"];

                int intFlag = installedInfo.GetFeatureInstalledStatus(featureName, FUiParam.modelIFKey, companyName);
                if (intFlag != 1)
                {
                    return false;
                }

                return true;
            }
            #endregion
        }
    }
}
