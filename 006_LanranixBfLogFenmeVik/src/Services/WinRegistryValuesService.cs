/*
 * Singleton that reads values under HKEY_LOCAL_MACHINE to decide whether uploading is refused and
 * to look up device serial numbers. Upload is refused when the BrBFLog value is not "1", or when
 * BrBFMode is 1 and a particular uninstall key is absent. The mode and the install check are read
 * once and cached, while the permission value is read on every call. Serial numbers are found
 * either directly by install set name or by searching the install set subkeys for a matching
 * value, and both lookups are cached per argument.
 */
using System;
using System.Collections.Generic;

using Microsoft.Win32;

namespace Lanranix.BfLog.FenmeVik.Services
{
    class WinRegistryValuesService
    {
        static private WinRegistryValuesService _instance { get; } = new WinRegistryValuesService();

        // Constant
        private const string BPRSP_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{8040527F-DD74-4B45-8A06-C4BF145B6C76}";
        private const string BR_AP_INFO = @"SOFTWARE\Rendatix\BrApInfo\";
        private const string BR_MF_INFO = @"SOFTWARE\Rendatix\Rendatix MFL-Pro\BrMfInfo\";

        private int? _mode = null;
        private bool? _bprsp_installed = null;
        private Dictionary<string, string> serials = new Dictionary<string, string>();
        private Dictionary<string, string> installSetList = new Dictionary<string, string>();


        private WinRegistryValuesService()
        {
        }

        internal static WinRegistryValuesService Instance()
        {
            return _instance;
        }
        internal Boolean IsRefusedToUpload() => !isSelfPermitted() || isRefusedBprspInstall();

        internal string GetSerialNumber(string installSet)
        {
            if (string.IsNullOrEmpty(installSet)) return null;

            // An empty cached serial is not trusted, so a set whose serial came back empty is read
            // from the registry again on the next call.
            if (serials.ContainsKey(installSet) && !string.IsNullOrEmpty(serials[installSet]))
            {
                return serials[installSet];
            }

            string sw_key = BR_MF_INFO + installSet;
            string serial = getHKLMValue(sw_key, "SerialNO");
            serials[installSet] = serial;

            return serial;
        }

        internal string GetSerialNumber(string key, string value)
        {
            // Example: key "Model" and value "X" give the cache key "[Model],[X]".
            var setKey = string.Format("[{0}],[{1}]", key, value);
            if (installSetList.ContainsKey(setKey) && !string.IsNullOrEmpty(installSetList[setKey]))
            {
                return GetSerialNumber(installSetList[setKey]);
            }

            // A null search result is cached too, but because it counts as empty it triggers a new
            // search next time; GetSerialNumber(null) then returns null.
            installSetList[setKey] = getInstallSet(key, value);
            return GetSerialNumber(installSetList[setKey]);
        }

        private Boolean isRefusedBprspInstall() => (getMode() == 1) && !isBprspInstalled();

        private Boolean isBprspInstalled()

        {
            if (_bprsp_installed == null) _bprsp_installed = isExistsHKLMKey(BPRSP_KEY);
            return (bool)_bprsp_installed;
        }

        private int getMode()
        {
            if (_mode != null) return (int)_mode;

            int value = 0;
            string s = getHKLMValue(BR_AP_INFO, "BrBFMode");
            // A missing or non-numeric value leaves value at 0, so mode 0 is cached and install
            // refusal never applies.
            int.TryParse(s, out value);
            _mode = value;

            return (int)_mode;
        }

        private Boolean isSelfPermitted()
        {
            string s = getHKLMValue(BR_AP_INFO, "BrBFLog");
            // getHKLMValue returns an empty string on any failure, so a missing value counts as
            // not permitted.
            return s.Equals("1");
        }

        private Boolean isExistsHKLMKey(string keyName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
                {
                    return key != null;
                }
            }
            catch
            {
                return false;
            }
        }
        private string getHKLMValue(string keyName, string valueName)
        {
            try
            {
                // A missing key or value makes GetValue return null, and ToString then throws; the
                // catch turns that into an empty string.
                return Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + keyName, valueName, null).ToString();
            }
            catch
            {
                return String.Empty;
            }
        }

        private string getInstallSet(string key, string value)
        {
            string[] installSets;
            using (RegistryKey brInfoHKLMKey = Registry.LocalMachine.OpenSubKey(BR_MF_INFO))
            {
                // A missing parent key yields no subkeys, so the search falls through and returns
                // null.
                installSets = brInfoHKLMKey == null ? new string[] { } : brInfoHKLMKey.GetSubKeyNames();
            }

            foreach (string setKey in installSets)
            {
                string installSetValue = getHKLMValue(BR_MF_INFO + setKey, key);

                // The comparison is ordinal and case-sensitive, and the first matching subkey in
                // enumeration order wins.
                if (!string.IsNullOrEmpty(installSetValue) && installSetValue.Equals(value))
                {
                    return setKey;
                }
            }

            return null;
        }
    }
}
