/*
 * Wraps the InstalledInformation registry tree, which holds per-company package and feature keys
 * and, beneath its ModelList subkey, per-company model interface keys. Each method builds a full
 * path from the constants and its arguments and passes it to the registry helper. The Remove
 * methods delete a whole tree only when it exists and report false otherwise.
 */
using System.Collections.Generic;
using SetupCommonLib;

namespace FendaTix
{
    public class RemoveInstalledInformation
    {
        public static List<string> EnumrateModelIFKey(string companyName)
        {
            return HandleRegistry.EnumrateLocalMachineSubKeyNames(InConstants.REG_KEY_MODELLIST + @"\" + companyName);
        }

        public static List<string> EnumrateCompanyKey()
        {
            return HandleRegistry.EnumrateLocalMachineSubKeyNames(InConstants.REG_KEY_MODELLIST);
        }

        /// <summary>
        /// Lists subkeys of the company's key directly under InstalledInformation, the same keys
        /// CheckFeatureKeyExist probes by name.
        /// </summary>
        public static List<string> EnumrateMsiPackageKey(string companyName)
        {
            return HandleRegistry.EnumrateLocalMachineSubKeyNames(InConstants.REG_KEY_INSTINFO + @"\" + companyName);
        }

        /// <summary>
        /// Reads one string value from a package key; for example, company C, package P and name N
        /// read value N of InstalledInformation\C\P.
        /// </summary>
        public static string GetMsiPackageRegInfo(string companyName, string msiPackageKey, string name)
        {
            return HandleRegistry.GetLocalMachineRegistryValue<string>(InConstants.REG_KEY_INSTINFO + @"\" + companyName + @"\" + msiPackageKey, name);
        }

        public static bool RemoveModelIFKey(string companyName, string modelIFKey)
        {
            bool isRemove = false;

            string modelKeyPath = InConstants.REG_KEY_MODELLIST + @"\" + companyName + @"\" + modelIFKey;

            if (HandleRegistry.CheckLocalMachineRegistryKeyExist(modelKeyPath))
            {
                //ModelIFKeyを含め、配下の要素を消す
                isRemove = HandleRegistry.DeleteLocalMachineRegistryKeyTree(modelKeyPath, false);
            }

            return isRemove;
        }

        /// <summary>会社のキーを削除する</summary>
        public static bool RemoveCompanyKey(string companyName)
        {
            bool isRemove = false;

            // Unlike RemoveModelIFKey, this drops all of the company's model keys at once.
            string comKeyPath = InConstants.REG_KEY_MODELLIST + @"\" + companyName;

            if (HandleRegistry.CheckLocalMachineRegistryKeyExist(comKeyPath))
            {
                //Compamynameを含め、配下の要素を消す

                isRemove = HandleRegistry.DeleteLocalMachineRegistryKeyTree(comKeyPath, false);
            }
            return isRemove;
        }

        /// <summary>
        /// Deletes ModelList itself, taking every company's model keys with it.
        /// </summary>
        public static bool RemoveModelListKey()
        {
            bool isRemove = false;

            string comKeyPath = InConstants.REG_KEY_MODELLIST;

            if (HandleRegistry.CheckLocalMachineRegistryKeyExist(comKeyPath))
            {
                //Modellist要素を消す

                isRemove = HandleRegistry.DeleteLocalMachineRegistryKeyTree(comKeyPath, false);
            }
            return isRemove;
        }

        public static bool CheckFeatureKeyExist(string companyName, string featureKey)
        {
            return HandleRegistry.CheckLocalMachineRegistryKeyExist(InConstants.REG_KEY_INSTINFO + @"\" + companyName + @"\" + featureKey);
        }

        /// <summary>
        /// This looks at the company key under InstalledInformation, not under ModelList, so it can
        /// be true after RemoveCompanyKey has deleted the ModelList entry.
        /// </summary>
        public static bool CheckCompanyKeyExist(string companyName)
        {
            return HandleRegistry.CheckLocalMachineRegistryKeyExist(InConstants.REG_KEY_INSTINFO + @"\" + companyName);
        }

        private static class InConstants
        {
            public static readonly string REG_KEY_INSTINFO = @"SOFTWARE\Rendatix\InstalledInformation";

            public static readonly string REG_KEY_MODELLIST = @"SOFTWARE\Rendatix\InstalledInformation\ModelList";
        }
    }
}
