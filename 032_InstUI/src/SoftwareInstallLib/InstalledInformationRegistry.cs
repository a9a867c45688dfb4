using System;
using System.Collections.Generic;
using System.IO;

using SetupCommonLib;

namespace SoftwareInstallLib
{
    /// <summary>
    /// Class which provides functions to operate Installed Information registry
    /// </summary>
    public class InstalledInformationRegistry
    {
        #region Constants

        /// <summary>
        /// Class which provides constants of this class itself
        /// </summary>
        private static class InConstants
        {
            /// <summary>Installed Information registry key</summary>
            public static readonly string INSTINFO_REGKEY = @"SOFTWARE\Rendatix\InstalledInformation";
            /// <summary>Model list sub registry key name</summary>
            public static readonly string MODELLIST = @"ModelList";
        }

        #endregion

        /// <summary>
        /// Write the installed status of feature to registry key.
        /// </summary>
        /// <param name="regName">Registry value name</param>
        /// <param name="regValue">Registry value data</param>
        /// <param name="modelIFKey">Model interface key</param>
        /// <param name="companyName">Company name</param>
        public void WriteFeatureInstalledStatus(string regName, int regValue, string modelIFKey, string companyName)
        {
            // The path is ModelList\<companyName>\<modelIFKey>. For example, company "X" and key
            // "M_USB" give ...\InstalledInformation\ModelList\X\M_USB.
            HandleRegistry.SetLocalMachineRegistryValue<int>(InConstants.INSTINFO_REGKEY + @"\" + InConstants.MODELLIST + @"\" + companyName + @"\" + modelIFKey, regName, regValue);
        }

        /// <summary>
        /// Read the installed status of feature from registry.
        /// </summary>
        /// <param name="regName">Registry value name</param>
        /// <param name="modelIFKey">Model interface key</param>
        /// <param name="companyName">Company name</param>
        /// <returns>Status : 0(NG)/1(OK)/-1(Not installed or Error)</returns>
        public int GetFeatureInstalledStatus(string regName, string modelIFKey, string companyName)
        {
            // Reads from the same ModelList\company\model path that WriteFeatureInstalledStatus
            // writes to.
            return HandleRegistry.GetLocalMachineRegistryValue<int>(InConstants.INSTINFO_REGKEY + @"\" + InConstants.MODELLIST + @"\" + companyName + @"\" + modelIFKey, regName);
        }

        /// <summary>
        /// Read the feature installed path from registry.
        /// </summary>
        /// <param name="companyName">Company name</param>
        /// <param name="featureName">Feature name</param>
        /// <param name="regName">Registry value name</param>
        /// <returns>Status : NULL or Path</returns>
        public string GetFeatureInstalledPath(string companyName, string featureName, string regName = "Path")
        {
            // Unlike the status methods, the path is <company>\<feature> directly under
            // InstalledInformation, with no ModelList level.
            return HandleRegistry.GetLocalMachineRegistryValue<string>(InConstants.INSTINFO_REGKEY + @"\" + companyName + @"\" + featureName, regName);
        }
        
        /// <summary>
        /// Read the feature installed version from registry.
        /// </summary>
        /// <param name="companyName">Company name</param>
        /// <param name="featureName">Feature name</param>
        /// <param name="regName">Registry value name</param>
        /// <returns>Status : NULL or version</returns>
        public string GetFeatureInstalledVersion(string companyName, string featureName, string regName = "Version")
        {
            return HandleRegistry.GetLocalMachineRegistryValue<string>(InConstants.INSTINFO_REGKEY + @"\" + companyName + @"\" + featureName, regName);
        }

        /// <summary>
        /// Check whether the feature has installed.
        /// </summary>
        /// <param name="companyName">Company name</param>
        /// <param name="featureName">Feature name</param>
        /// <returns>Result</returns>
        public static bool CheckInstalled(string companyName, string featureName)
        {
            // Only the presence of the key is tested. No value inside it is read.
            return HandleRegistry.CheckLocalMachineRegistryKeyExist(InConstants.INSTINFO_REGKEY + @"\" + companyName + @"\" + featureName);
        }
        
        /// <summary>
        /// Enumerates he installed module informations.
        /// </summary>
        /// <param name="modelIFKey">Model interface key</param>
        /// <returns>Installed module informations collection, Key is sub key name and Value is value of the sub key just as "1"</returns>
        public Dictionary<string, int> EnumrateInstalledModule(string modelIFKey)
        {
            Dictionary<string, int> moduleDic = new Dictionary<string, int>();
            string tempRegKey = InConstants.INSTINFO_REGKEY + @"\" + InConstants.MODELLIST;
            List<string> companys = HandleRegistry.EnumrateLocalMachineSubKeyNames(tempRegKey);
            if (companys != null)
            {
                foreach (string company in companys)
                {
                    List<string> models = HandleRegistry.EnumrateLocalMachineSubKeyNames(tempRegKey + @"\" + company);
                    if (models != null)
                    {
                        foreach (string model in models)
                        {
                            // The model name is matched case-insensitively, so "abc" and "ABC" are
                            // the same model.
                            if (string.Compare(modelIFKey, model, true) == 0)
                            {
                                string fullModelKey = tempRegKey + @"\" + company + @"\" + model;
                                List<string> modules = HandleRegistry.EnumrateLocalMachineValueNames(fullModelKey);
                                if (modules == null)
                                {
                                    // When the matched model key has no value names, the search
                                    // moves on to the next company.
                                    break;
                                }
                                foreach (string module in modules)
                                {
                                    // Each value name under the model key becomes a dictionary key
                                    // with its int data.
                                    moduleDic[module] = HandleRegistry.GetLocalMachineRegistryValue<int>(fullModelKey, module);
                                }
                                break;
                            }
                        }
                    }

                    // The search stops at the first company whose matching model gave at least one
                    // entry. Later companies with the same model are never read.
                    if (moduleDic.Count != 0)
                    {
                        break;
                    }
                }
            }

            // Add dummy information for disabling some options in install program
            if (OptionalSoftwareLibrary.iPrintAndScan.IsInstalled())
            {
                // These entries are added even when no model matched. In that case the result is
                // non-null and holds only these two keys.
                moduleDic["iPrint&Scan"] = 1;
                moduleDic["iPrint&ScanWithoutShortCut"] = 1;
            }

            // An empty dictionary is never returned. Callers get null when nothing was found.
            if (moduleDic.Count != 0)
            {
                return moduleDic;
            }
            return null;
        }
    }
}
