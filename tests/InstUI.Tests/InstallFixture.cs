/*
 * Drives the installer's silent install in-process. SilentInstall fills MainViewModel's static
 * parameter, resource provider and setting folders, lets FeatureSelect pick the target model, runs
 * the BeforeFeatures hook, then installs each selected feature through
 * SoftwareInstallProcessFactory and returns an exit code. The constructor records the log length
 * and which counter keys were absent, clears leftovers, then writes folders, InstalledInformation
 * values, package files and notification module files. Dispose removes the model from FaxRx.ini,
 * deletes what Cleanup covers and the counters that were new, and restores the saved feature
 * values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using InstUI;
using InstUI.ViewModel;
using Microsoft.Win32;
using SetupCommonLib;
using SoftwareInstallLib;
using UiInfoLib;

namespace InstUI.Tests
{
    /// <summary>
    /// Runs the installer's silent path as App and its pages do (language, feature select, then each
    /// selected feature through SoftwareInstallProcessFactory), against the data files beside
    /// InstUI.exe. What the product packages would have installed (their folders and
    /// InstalledInformation keys) is written first; the packages are msi stand-in text files.
    /// </summary>
    internal sealed class InstallFixture : IDisposable
    {
        public const string Company = "Rendatix";
        public const string ModelName = "Stand-in MFP 1000";
        public const string InstInfoKey = @"SOFTWARE\Rendatix\InstalledInformation";
        public const string BrMfInfoKey = @"SOFTWARE\Rendatix\Rendatix MFL-Pro\BrMfInfo";
        public const string AppVersionKey = @"SOFTWARE\Rendatix\Rendatix MFL-Pro\ApplicationVersion";
        /// <summary>
        /// Cleanup deletes only the printer's subkey under this path.
        /// </summary>
        public const string NotificationKey = @"SOFTWARE\ExampleVendor\SoftwareUpdateNotification\DriverList";

        public readonly string InstallerFolder = Path.GetDirectoryName(typeof(FeatureSelect).Assembly.Location);
        /// <summary>
        /// A new GUID-named temp folder per fixture; Dispose deletes it.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "instui-" + Guid.NewGuid().ToString("N"));
        public string QualeNiaFolder { get { return Path.Combine(Root, "QualeNia"); } }
        public string PcFaxFolder { get { return Path.Combine(Root, "PCFaxRx"); } }
        public string FaxRxIni { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PCFaxRx", "FaxRx.ini"); } }
        public string InstUILog { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Rendatix", "EvvaVel", "InstUI.log"); } }
        /// <summary>
        /// Reads the static MainViewModel.SelectedParam, which SilentInstall replaces, so Param
        /// refers to the current call's parameter only after SilentInstall.
        /// </summary>
        public UiSelectedParameter Param { get { return MainViewModel.SelectedParam; } }
        /// <summary>Runs after the features are chosen, before they are installed.</summary>
        public Action BeforeFeatures;

        /// <summary>The installer log lines written since the fixture was made.</summary>
        public string[] NewLogLines
        {
            // Skip(logLines) drops lines that existed when the fixture was made; for example, 40
            // lines then and 43 now give the last 3.
            get { return File.Exists(InstUILog) ? File.ReadAllLines(InstUILog).Skip(logLines).ToArray() : new string[0]; }
        }

        /// <summary>
        /// Line count of the installer log at construction, or 0 if the log did not exist.
        /// </summary>
        private readonly int logLines;
        /// <summary>
        /// Counter keys that were absent at construction; Dispose deletes only these, so keys that
        /// already existed stay.
        /// </summary>
        private readonly List<string> createdCounters = new List<string>();
        /// <summary>
        /// Model keys chosen during SilentInstall, each deleted from FaxRx.ini in Dispose.
        /// </summary>
        private readonly List<string> installedKeys = new List<string>();

        public InstallFixture()
        {
            logLines = File.Exists(InstUILog) ? File.ReadAllLines(InstUILog).Length : 0;
            // Checks Common, Common\FXR and Common\SUT before anything runs, so Dispose can tell
            // keys the install creates from keys that were already there.
            foreach (string counter in new[] { "", @"\FXR", @"\SUT" })
            {
                if (!KeyExists(AppVersionKey + @"\Common" + counter))
                {
                    createdCounters.Add(AppVersionKey + @"\Common" + counter);
                }
            }
            // Clears leftovers from an earlier run before setup; this first call also fills
            // savedFeatures with the values found.
            Cleanup();
            Directory.CreateDirectory(QualeNiaFolder);
            Directory.CreateDirectory(PcFaxFolder);
            // The PC-FAX package installs IniFileOperator (027) into its folder.
            foreach (string file in Directory.GetFiles(InstallerFolder, "IniFileOperator.dll*").Concat(Directory.GetFiles(InstallerFolder, "lib*.so")))
            {
                File.Copy(file, Path.Combine(PcFaxFolder, Path.GetFileName(file)), true);
            }
            // Writes the InstalledInformation values of each product; Cleanup deleted these keys
            // just before.
            SetFeature("QualeNia", "Path", QualeNiaFolder);
            SetFeature("QualeNia", "ConnectToEWSPath", Path.Combine(Root, "ConnectToEWS", "ConnectToEWS.exe"));
            SetFeature("PCFaxReceive", "Path", Path.Combine(PcFaxFolder, "BrPCFaxRx.exe"));
            SetFeature("PCFaxReceive", "Version", "2.0.0");
            SetFeature("PCFaxRx", "Path", Path.Combine(PcFaxFolder, "BrPCFaxRx.exe"));
            SetFeature("BrSupportTools", "UninstPath", Path.Combine(Root, "BrSupportTools", "Uninstall.exe"));
            SetFeature("BrSupportTools", "BrBOCSwitchPath", Path.Combine(Root, "BrSupportTools", "BrBOCSwitch.exe"));
            SetFeature("SoftwareUpdateNotification", "Version", "1.5.0");
            Directory.CreateDirectory(Path.Combine(InstallerFolder, "packages"));
            // Each package file is text with a fresh upper-case ProductCode GUID and version
            // 1.0.0, rewritten for each fixture.
            foreach (string package in new[] { "QualeNia", "PCFaxRx", "PCFaxRx_prev", "SoftwareUpdateNotification", "BrSupportTools", "PrinterDriver", "HttpOverUSBDriver" })
            {
                File.WriteAllText(Path.Combine(InstallerFolder, "packages", package + ".msi"),
                    "ProductCode={" + Guid.NewGuid().ToString().ToUpper() + "}\nProductVersion=1.0.0\n");
            }
            // SetupSoftwareUpdateNotificationReg (036) ships in SupportModules\SoftwareUpdateNotification.
            string notification = Path.Combine(InstallerFolder, "SupportModules", "SoftwareUpdateNotification");
            foreach (string file in new[] { "SetupSoftwareUpdateNotificationReg.dll", "SetupSoftwareUpdateNotificationReg.dll.config", "libini.so" })
            {
                // Never over a copy that an earlier test has loaded (a mapped library must not be rewritten).
                if (!File.Exists(Path.Combine(notification, file)))
                {
                    File.Copy(Path.Combine(InstallerFolder, file), Path.Combine(notification, file));
                }
            }
        }

        /// <summary>App.Application_Startup's silent path with /Model= and, for a network device, /IPAddress= (/EasySetup instead of /Silent when easySetup).</summary>
        public int SilentInstall(string ipAddress, bool easySetup = false)
        {
            // SelectedParam is static, so a fresh object replaces any left by an earlier call.
            MainViewModel.SelectedParam = new UiSelectedParameter();
            MainViewModel.ResourceProvider = new LangResourceProvider(Path.Combine(InstallerFolder, "Resource.dat"), 1033);
            MainViewModel.SettingPathDictionary = new Dictionary<string, string>();
            IniFile instUiIni = new IniFile(Path.Combine(InstallerFolder, "InstUI.ini"));
            // Each key of [SettingFolder] in InstUI.ini becomes a full path under InstallerFolder;
            // Dictionary.Add would throw on a repeated key.
            foreach (KeyValuePair<string, string> folder in instUiIni.EnumKeyValues("SettingFolder"))
            {
                MainViewModel.SettingPathDictionary.Add(folder.Key, Path.Combine(InstallerFolder, folder.Value));
            }
            Param.langID = 1033;
            Param.featureSelected = new List<string>();
            Param.datFilesInfo = new Dictionary<string, string>();
            Param.addSoftware = new List<string>();
            Param.silent = !easySetup;
            Param.easySetup = easySetup;
            // A null or empty IP means the USB interface and any other value means LAN; a null IP
            // is stored as an empty string in deviceInfo.
            Param.Interface = string.IsNullOrEmpty(ipAddress) ? UiSelectedParameter.INTERFACE_USB : UiSelectedParameter.INTERFACE_LAN;
            Param.deviceInfo = new SearchDeviceLib.DeviceInfo() { modelName = ModelName, ipAddress = ipAddress ?? string.Empty, nodeName = string.Empty, usbPort = string.Empty };
            // LanguageSelectViewModel.ExitPage, then FeatureSelectViewModel.SilentPage
            Param.datFilesInfo[UiSelectedParameterConstants.LANGDAT] = Path.Combine(InstallerFolder, "lang", "eng.dat");
            // modelIFKey, read right after, comes from this call; it is recorded before any
            // feature runs, so Dispose cleans it up even if an install throws.
            FeatureSelect.SetTargetModel(Param, MainViewModel.SettingPathDictionary);
            installedKeys.Add(Param.modelIFKey);
            if (BeforeFeatures != null)
            {
                BeforeFeatures();
            }
            // RunInstallationViewModel.InstallMain
            Environment.ExitCode = 0;
            // ExitCode starts at 0; a feature returning 20 sets 4, a thrown exception sets 5, and
            // a later feature can overwrite an earlier code. Example: 20 then an exception ends
            // with 5, an exception then 20 ends with 4.
            SoftwareInstallProcessFactory factory = new SoftwareInstallProcessFactory(Param);
            foreach (string feature in Param.featureSelected)
            {
                try
                {
                    if (factory.Create(feature).Install() == 20)
                    {
                        Environment.ExitCode = 4;
                    }
                }
                catch (Exception e)
                {
                    // The exception goes to the console and the loop carries on with the next
                    // feature.
                    Console.WriteLine(feature + ": " + e);
                    Environment.ExitCode = 5;
                }
            }
            return Environment.ExitCode;
        }

        /// <summary>
        /// Reads a value under HKEY_LOCAL_MACHINE; returns null when the key is missing.
        /// </summary>
        public static object Get(string key, string name)
        {
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key))
            {
                return k == null ? null : k.GetValue(name);
            }
        }

        public static bool KeyExists(string key)
        {
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key))
            {
                return k != null;
            }
        }

        public static void SetFeature(string feature, string name, string value)
        {
            // Writes under InstalledInformation\<Company>\<feature>.
            HandleRegistry.SetLocalMachineRegistryValue(InstInfoKey + @"\" + Company + @"\" + feature, name, value);
        }

        public void Dispose()
        {
            // The model's line in PC-FAX receive's shared settings goes through 027's own Del.
            if (File.Exists(FaxRxIni))
            {
                var iniFileOperator = new PCFAXRX.IniFileOperator();
                foreach (string modelKey in installedKeys)
                {
                    iniFileOperator.Del(modelKey);
                }
            }
            // Order: FaxRx.ini first while the model keys are known, then Cleanup, the counters,
            // and last the saved feature values, which must come after Cleanup has deleted those
            // keys.
            Cleanup();
            foreach (string counter in createdCounters)
            {
                HandleRegistry.DeleteLocalMachineRegistryKeyTree(counter, false);
            }
            // Values saved by the first Cleanup are written back; a feature key that had no values
            // gets none back, so it stays deleted.
            foreach (KeyValuePair<string, Dictionary<string, object>> feature in savedFeatures)
            {
                foreach (KeyValuePair<string, object> value in feature.Value)
                {
                    HandleRegistry.SetLocalMachineRegistryValue(feature.Key, value.Key, value.Value);
                }
            }
            if (Directory.Exists(Root))
            {
                Directory.Delete(Root, true);
            }
            // Environment.ExitCode is the process's exit code, so a failed install must not leave
            // it set for the test host.
            Environment.ExitCode = 0;
        }

        /// <summary>
        /// Maps each feature key path to its value names and values, captured once per key.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, object>> savedFeatures = new Dictionary<string, Dictionary<string, object>>();

        /// <summary>Removes only what these tests write; the feature keys other tests may share are put back as they were.</summary>
        private void Cleanup()
        {
            foreach (string feature in Features)
            {
                string key = InstInfoKey + @"\" + Company + @"\" + feature;
                // Only the first capture counts, so the Cleanup in Dispose does not replace the
                // original values with what the tests wrote.
                if (!savedFeatures.ContainsKey(key))
                {
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key))
                    {
                        foreach (string name in k == null ? new string[0] : k.GetValueNames())
                        {
                            values[name] = k.GetValue(name);
                        }
                    }
                    savedFeatures[key] = values;
                }
                // false: a missing key is not an error.
                HandleRegistry.DeleteLocalMachineRegistryKeyTree(key, false);
            }
            // Removes both the model key and its " LAN" variant.
            foreach (string modelKey in new[] { ModelName, ModelName + " LAN" })
            {
                HandleRegistry.DeleteLocalMachineRegistryKeyTree(BrMfInfoKey + @"\" + modelKey, false);
                HandleRegistry.DeleteLocalMachineRegistryKeyTree(InstInfoKey + @"\ModelList\" + Company + @"\" + modelKey, false);
            }
            HandleRegistry.DeleteLocalMachineRegistryKeyTree(AppVersionKey + @"\" + ModelName, false);
            HandleRegistry.DeleteLocalMachineRegistryKeyTree(NotificationKey + @"\Stand-in MFP 1000 Printer", false);
            string packages = Path.Combine(InstallerFolder, "packages");
            if (Directory.Exists(packages))
            {
                // The packages folder that the constructor fills inside InstallerFolder is deleted
                // on every Cleanup.
                Directory.Delete(packages, true);
            }
        }

        /// <summary>
        /// The feature keys that Cleanup saves and deletes and the constructor fills with values.
        /// </summary>
        private static readonly string[] Features = { "QualeNia", "PCFaxReceive", "PCFaxRx", "BrSupportTools", "SoftwareUpdateNotification" };
    }
}
