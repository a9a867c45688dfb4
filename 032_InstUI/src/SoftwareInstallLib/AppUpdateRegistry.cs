/*
 * Keeps per-feature application version records in the local-machine registry under the fixed
 * ApplicationVersion key in OpenConstants. Three methods build the path
 * ApplicationVersion\Common\<featureKey> and read or write its InstallCount, Version and
 * DisplayName values through HandleRegistry. SetupModelRegistry writes under
 * ApplicationVersion\<modelName>\<featureKey> instead. OpenConstants holds the key path and value
 * names they all share.
 */
using System;
using SetupCommonLib;

namespace SoftwareInstallLib
{
    public class AppUpdateRegistry
    {
        public static class OpenConstants
        {
            public static readonly string REG_KEY_APP_UPDATE = @"SOFTWARE\Rendatix\Rendatix MFL-Pro\ApplicationVersion";


            public static readonly string REG_KEYNAME_CC4 = "CC4";
            public static readonly string REG_KEYNAME_FXT = "FXT";
            public static readonly string REG_KEYNAME_STM = "STM";
            public static readonly string REG_KEYNAME_FXR = "FXR";
            public static readonly string REG_KEYNAME_ASM = "ASM";
            public static readonly string REG_KEYNAME_SUT = "SUT";

            public static readonly string REG_NAME_DISPLAYNAME = "DisplayName";
            public static readonly string REG_NAME_VERSION = "Version";
            public static readonly string REG_NAME_INSTALLCOUNT = "InstallCount";
            public static readonly string REG_NAME_ANOTHERINFO = "AnotherInfo";

        }
        /// <summary>
        /// Reads the count, adds one and writes it back. On a first install the starting value is
        /// whatever HandleRegistry returns for a missing int value.
        /// </summary>
        public static void IncrementInstallCount(string featureKey)
        {
            string key = OpenConstants.REG_KEY_APP_UPDATE + @"\Common\" + featureKey;
            int installCount = HandleRegistry.GetLocalMachineRegistryValue<int>(key, OpenConstants.REG_NAME_INSTALLCOUNT);
            ++installCount;
            HandleRegistry.SetLocalMachineRegistryValue<int>(key, OpenConstants.REG_NAME_INSTALLCOUNT, installCount);
        }

        public static void DecrementInstallCount(string featureKey)
        {
            string key = OpenConstants.REG_KEY_APP_UPDATE + @"\Common\" + featureKey;
            int installCount = HandleRegistry.GetLocalMachineRegistryValue<int>(key, OpenConstants.REG_NAME_INSTALLCOUNT);
            --installCount;
            // Clamps at zero: decrementing a stored 0 reads 0, becomes -1 and is written back as 0
            // rather than going negative.
            if (installCount < 0)
            {
                installCount = 0;
            }
            HandleRegistry.SetLocalMachineRegistryValue<int>(key, OpenConstants.REG_NAME_INSTALLCOUNT, installCount);
        }

        public static void SetupCommonRegistry(string featureKey, string displayName, string version)
        {

            string key = OpenConstants.REG_KEY_APP_UPDATE + @"\Common\" + featureKey;
            string regVersion = HandleRegistry.GetLocalMachineRegistryValue<string>(key, @"Version");
            if (string.IsNullOrEmpty(regVersion))
            {
                HandleRegistry.SetLocalMachineRegistryValue<string>(key, OpenConstants.REG_NAME_VERSION, version);
            }
            else
            {
                // System.Version compares field by field numerically, so a stored "1.2" is
                // replaced by "1.10" because 2 < 10. A lower incoming version never overwrites a
                // higher stored one. A string on either side that Version cannot parse throws
                // before DisplayName is written.
                if (new Version(regVersion) < new Version(version))
                {
                    HandleRegistry.SetLocalMachineRegistryValue<string>(key, OpenConstants.REG_NAME_VERSION, version);

                }
            }
            // DisplayName is written on every call, whether or not Version changed.
            HandleRegistry.SetLocalMachineRegistryValue<string>(key, OpenConstants.REG_NAME_DISPLAYNAME, displayName);
        }

        public static void SetupModelRegistry(string modelName, string featureKey)
        {
            string key = OpenConstants.REG_KEY_APP_UPDATE + @"\" + modelName + @"\" + featureKey;
            HandleRegistry.SetLocalMachineRegistryValue<string>(key, OpenConstants.REG_NAME_ANOTHERINFO, "Common");
        }

    }
}
