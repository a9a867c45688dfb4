/*
 * Holds the state shared by the whole process: language strings, the device list, the selected
 * device and the selected category of each device. AppInitialize loads the language strings and
 * the device list first. It then restores the selected device and the categories from HKCU, and
 * the /Device= and /OpenTab= command-line options can override them. AppFinalize writes the
 * selections back and removes subkeys of devices that are no longer listed. AppInitialize must run
 * before AppFinalize, which needs DeviceList and SelectionTargetCategories to be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QualeNia.Model.SettingManagement;

namespace QualeNia.Model
{
    public class ApplicationService
    {
        #region Constants
        private const string installerTopRegistryKey = @"SOFTWARE\Rendatix\Rendatix MFL-Pro";
        private const string langIDKeyName = "LangID";
        private const string qualeNiaRegistryKey = @"SOFTWARE\Rendatix\QualeNia";
        private const string selectionTargetDeviceKeyName = "SelectionTargetDevice";
        private const string selectionTargetCategoryKeyName = "SelectionTargetCategory";
        private const string defaultLangID = "1033";
        #endregion

        #region Properties
        public List<Device> DeviceList { get; private set; }
        public Dictionary<string, string> LangResource { get; private set; }
        /// <summary>
        /// Keeps the casing of whichever source supplied the ID, because device IDs are matched
        /// ignoring case.
        /// </summary>
        public string SelectionTargetDevice { get; set; }
        /// <summary>
        /// Maps a device ID, which is also a registry subkey name, to the category ID last selected
        /// for that device.
        /// </summary>
        public Dictionary<string, string> SelectionTargetCategories { get; private set; }
        #endregion

        #region Field
        /// <summary>
        /// One shared instance is created on the first GetInstance call and returned by every later
        /// call.
        /// </summary>
        private static ApplicationService instance;
        /// <summary>
        /// Created together with the instance, so the logging assembly path is read from the
        /// registry only once.
        /// </summary>
        private BFirstLogService logService = new BFirstLogService();
        #endregion

        private ApplicationService() { }

        public static ApplicationService GetInstance()
        {
            var obj = instance;
            if (obj == null)
            {
                obj = new ApplicationService();
                instance = obj;
            }
            return obj;
        }

        public void AppInitialize()
        {
            this.LangResource = GetLandResource();
            this.DeviceList = GetDeviceListFromSettingFile();

            // Returns true only when the ID matches a listed device, ignoring case. A null, empty
            // or unknown ID therefore leaves the current selection as it is.
            Func<string, bool> needsToReplaceSelectionDevice = (deviceId) =>
            {
                return this.DeviceList.Any(e => string.Equals(e.ID, deviceId, StringComparison.OrdinalIgnoreCase));
            };

            // The registry value is applied before the command-line option, so a valid /Device=
            // value replaces it.
            string selectionTargetDeviceKeyValue = this.LoadSelectionTargetDeviceFromRegistry();
            if (needsToReplaceSelectionDevice(selectionTargetDeviceKeyValue))
            {
                this.SelectionTargetDevice = selectionTargetDeviceKeyValue;
            }

            this.SelectionTargetCategories = this.LoadSelectionTargetCategoriesFromRegistry();

            string deviceIdFromCommand = CommandLineParser.GetDeviceOption();
            if (needsToReplaceSelectionDevice(deviceIdFromCommand))
            {
                this.SelectionTargetDevice = deviceIdFromCommand;
            }

            string categoryIDFromCommand = CommandLineParser.GetOpenTabOption();
            // The tab option is stored under the device that is selected at this point, whether it
            // came from the registry or the command line. For example, /Device=X /OpenTab=IPS
            // gives SelectionTargetCategories["X"] = "IPS".
            if (!(string.IsNullOrEmpty(categoryIDFromCommand) ||
                  string.IsNullOrEmpty(this.SelectionTargetDevice)))
            {
                this.SelectionTargetCategories[this.SelectionTargetDevice] = categoryIDFromCommand;
            }
        }

        /// <summary>
        /// Categories are saved before the cleanup step. Any subkey written for a device that is no
        /// longer in DeviceList is therefore deleted again in the same call.
        /// </summary>
        public void AppFinalize()
        {
            // Apply selection device to registry
            this.SaveSelectionTargetDeviceToRegistry(this.SelectionTargetDevice);

            // Remember selection tab of target devices
            this.SaveSelectionTargetCategoriesToRegistry(this.SelectionTargetCategories);

            // Delete the registry key of device ID that does not exist in the launcher device list
            this.DeleteNotExistDeviceIDRegistryKey(this.DeviceList);
        }

        public void Logging(string entryID, string deviceID)
        {
            this.logService.Logging(entryID, deviceID);
        }

        /// <summary>
        /// GetValue reports Success with a null Value when the key opens but the name is missing,
        /// so both checks are needed before falling back to "1033".
        /// </summary>
        private string GetLangIDFromInstallerRegistry()
        {
            var getValueResult = RegistryService.GetValue(installerTopRegistryKey, langIDKeyName,
                                                          RegistryService.RegistryRootKey.HKLM);
            if (getValueResult.ErrorCode == RegistryService.RegistryErrorCode.Success && getValueResult.Value != null)
            {
                return getValueResult.Value.ToString();
            }
            return defaultLangID;
        }

        /// <summary>
        /// Resolves the language ID first, then reads that language's section from the resource
        /// file.
        /// </summary>
        private Dictionary<string, string> GetLandResource()
        {
            var langResourceService = new LangResourceService();
            var langID = this.GetLangIDFromInstallerRegistry();
            return langResourceService.GetLangResourceDictionary(langID);
        }

        private List<Device> GetDeviceListFromSettingFile()
        {
            var settingMgr = new SettingManager();
            return settingMgr.LoadDeviceList();
        }

        private void SaveSelectionTargetDeviceToRegistry(string deviceID)
        {
            RegistryService.SetValue(qualeNiaRegistryKey, selectionTargetDeviceKeyName, deviceID,
                                     Microsoft.Win32.RegistryValueKind.String, RegistryService.RegistryRootKey.HKCU);
        }

        /// <summary>
        /// Each device ID becomes a subkey under the application key; SetValue creates the subkey
        /// if it is missing.
        /// </summary>
        private void SaveSelectionTargetCategoriesToRegistry(Dictionary<string, string> selectionTargetCategories)
        {
            foreach (var keyandval in selectionTargetCategories)
            {
                RegistryService.SetValue(qualeNiaRegistryKey + @"\" + keyandval.Key, selectionTargetCategoryKeyName,
                                         keyandval.Value, Microsoft.Win32.RegistryValueKind.String,
                                         RegistryService.RegistryRootKey.HKCU, true);
            }
        }

        /// <summary>
        /// Returns null when the key cannot be opened or the stored value is not a string.
        /// </summary>
        private string LoadSelectionTargetDeviceFromRegistry()
        {
            var getValueResult = RegistryService.GetValue(qualeNiaRegistryKey, selectionTargetDeviceKeyName,
                                                          RegistryService.RegistryRootKey.HKCU);
            return (getValueResult.ErrorCode == RegistryService.RegistryErrorCode.Success) ? getValueResult.Value as string : null;
        }

        /// <summary>
        /// Every subkey of the application key is read as a device ID. Subkeys with no category
        /// value, or an empty one, are left out of the dictionary.
        /// </summary>
        private Dictionary<string, string> LoadSelectionTargetCategoriesFromRegistry()
        {
            var selectionTargetCategories = new Dictionary<string, string>();

            foreach (var subKey in RegistryService.GetSubKeyNames(qualeNiaRegistryKey,
                                                                  RegistryService.RegistryRootKey.HKCU))
            {
                var regKey = qualeNiaRegistryKey + @"\" + subKey;

                var getValueResult = RegistryService.GetValue(regKey, selectionTargetCategoryKeyName,
                                                              RegistryService.RegistryRootKey.HKCU);
                if (getValueResult.ErrorCode == RegistryService.RegistryErrorCode.Success)
                {
                    var categoryID = getValueResult.Value as string;
                    if (!string.IsNullOrEmpty(categoryID))
                    {
                        selectionTargetCategories[subKey] = categoryID;
                    }
                }
            }

            return selectionTargetCategories;
        }

        /// <summary>
        /// Subkey names are compared with device IDs ignoring case, and each unmatched subkey is
        /// deleted together with everything beneath it.
        /// </summary>
        private void DeleteNotExistDeviceIDRegistryKey(List<Device> deviceList)
        {
            var registryKeys = RegistryService.GetSubKeyNames(qualeNiaRegistryKey,
                                                              RegistryService.RegistryRootKey.HKCU);
            foreach (var registryKey in registryKeys)
            {
                var isDeviceExist = deviceList.Any(e => string.Equals(e.ID, registryKey, StringComparison.OrdinalIgnoreCase));
                if (!isDeviceExist)
                {
                    var regKey = qualeNiaRegistryKey + @"\" + registryKey;
                    RegistryService.DeleteSubKeyTree(regKey, RegistryService.RegistryRootKey.HKCU);
                }
            }
        }
    }
}
