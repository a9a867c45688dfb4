/*
 * Works out which install features apply to the device chosen in the UI. SetTargetModel records
 * the series, model and optional exception data file paths in uiParam.datFilesInfo and sets
 * modelIFKey. It then calls EnumrateTargetFeature, which loads those files, the language file and
 * an optional server file into one ConfigFileInfo and reads one feature section from it. That
 * method trims the section by language and OS bitness, then checks each feature against files
 * under the executing assembly's folder and gives each one a flag. SetTargetModel keeps only the
 * nonzero flags as uiParam.featureSelected, so datFilesInfo must already hold a LangDat entry
 * before it is called.
 */
using InstUI;
using InstUI.ExportLog;
using OptionalSoftwareLibrary;
using SetupCommonLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UiInfoLib;

namespace SoftwareInstallLib
{
    public class FeatureSelect
    {
        /// <summary>
        /// Sets what the pages after device select read for the chosen device: the series, model and
        /// exception data files, the model's registry key (modelIFKey), and the features to install
        /// (those whose flag is not 0, in the data file's order).
        /// </summary>
        public static void SetTargetModel(UiSelectedParameter uiParam, Dictionary<string, string> settingPath)
        {
            string modelName = uiParam.deviceInfo.modelName;
            // The series folder must hold at least one file. The first path GetFiles returns is
            // used, and an empty folder throws IndexOutOfRangeException.
            uiParam.datFilesInfo[UiSelectedParameterConstants.SERIESDAT] = Directory.GetFiles(settingPath["series"])[0];
            // Model and exception files are named after the model, so model "ABC" gives "<model
            // folder>\ABC.dat". Their existence is not checked here.
            uiParam.datFilesInfo[UiSelectedParameterConstants.MODELDAT] = Path.Combine(settingPath["model"], modelName + ".dat");
            // Without an "exception" entry, ExceptionDat keeps whatever value it had.
            // EnumrateTargetFeature skips that key when it is absent or its file does not exist.
            if (settingPath.ContainsKey("exception"))
            {
                uiParam.datFilesInfo[UiSelectedParameterConstants.EXCEPTIONDAT] = Path.Combine(settingPath["exception"], modelName + ".dat");
            }
            uiParam.modelIFKey = new BrMfInfoRegistry().SetModelIFKey(uiParam.deviceInfo);
            // Features that never got an entry in EnumrateTargetFeature are left out, just like
            // those with flag 0.
            uiParam.featureSelected = EnumrateTargetFeature(uiParam).Where(feature => feature.Value != 0).Select(feature => feature.Key).ToList();
            ExportLogManager.WriteLog("      ModelIFKey : " + uiParam.modelIFKey + " Features : " + string.Join(",", uiParam.featureSelected));
        }

        /// <summary>
        ///  Enumerate Target Features
        /// </summary>
        /// <param name="uiParam"></param>
        /// <returns>Feature list : Key = Feature Name, Value = 1(Install) or 0(Uninstall or Ignore).</returns>
        public static Dictionary<string, int> EnumrateTargetFeature(UiSelectedParameter uiParam)
        {
            Dictionary<string, int> featureList = new Dictionary<string, int>();
            ConfigFileInfo configFilesInfo = new ConfigFileInfo();
            // The series, model and language keys are required, and a missing one throws
            // KeyNotFoundException. These files are loaded before the optional ones, in this
            // order.
            configFilesInfo.AddFileInfo(uiParam.datFilesInfo["SeriesDat"], true);
            configFilesInfo.AddFileInfo(uiParam.datFilesInfo["ModelDat"], true);
            configFilesInfo.AddFileInfo(uiParam.datFilesInfo["LangDat"], true);
            if (uiParam.datFilesInfo.ContainsKey("ExceptionDat") && File.Exists(uiParam.datFilesInfo["ExceptionDat"]))
            {
                configFilesInfo.AddFileInfo(uiParam.datFilesInfo["ExceptionDat"], true);
            }
            if (uiParam.datFilesInfo.ContainsKey("ServerDat") && File.Exists(uiParam.datFilesInfo["ServerDat"]))
            {
                configFilesInfo.AddFileInfo(uiParam.datFilesInfo["ServerDat"], true);
            }

            //Instlution feature list. ( Key = Feature Name, Value = install flag )
            string featureSec = (!string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress) || !string.IsNullOrEmpty(uiParam.deviceInfo.nodeName)) ? "FeatureL" : "FeatureU";
            // A device with an IP address or node name reads section FeatureL, otherwise FeatureU.
            // The section is copied into a new dictionary so the removals below do not change
            // configFilesInfo's own data.
            Dictionary<string, string> InstFeatures = new Dictionary<string, string>(configFilesInfo.InstInfo[featureSec]);

            // Distinguish Japanese only support model
            if (uiParam.langID == 17)
            {
                // With langID 17 and both entries present, PsDriver is dropped so that PsDriverJpn
                // alone sets the PsDriver flag below. With any other langID, PsDriverJpn is
                // dropped, so the PsDriverJpn branches below only run for langID 17.
                if (InstFeatures.ContainsKey("PsDriverJpn") && InstFeatures.ContainsKey("PsDriver"))
                {
                    InstFeatures.Remove("PsDriver");
                }
            }
            else
            {
                if (InstFeatures.ContainsKey("PsDriverJpn"))
                {
                    InstFeatures.Remove("PsDriverJpn");
                }
            }

            // Add or Remove x64 Feature
            if (InstFeatures.ContainsKey("ScannerDriver64") && !System.Environment.Is64BitOperatingSystem)
            {
                // On a 32-bit OS the 64-bit scanner entry is removed, so it gets no flag at all.
                InstFeatures.Remove("ScannerDriver64");
            }

            //if this machin dosenot have the current then remove it from list
            foreach (var pair in InstFeatures)
            {
                //VC++ && SelfUpdated
                if (string.Equals(pair.Key, "VCRuntime", StringComparison.OrdinalIgnoreCase))
                {
                    // The flag starts at 0 and takes the configured value only when
                    // VCRuntime.IsFolderExist returns true.
                    featureList[pair.Key] = 0;
                    if (VCRuntime.IsFolderExist())
                    {
                        featureList[pair.Key] = Int32.Parse(pair.Value);
                    }
                }
                //Cdlabeler
                else if (string.Equals(pair.Key, "CDLabeler", StringComparison.OrdinalIgnoreCase))
                {
                    featureList[pair.Key] = 0;
                    // This needs both LangCondition/CDLabeler equal to "1" and the FilePath file
                    // present beside the assembly. A flag that is not an integer is swallowed and
                    // leaves 0.
                    if (string.Equals(configFilesInfo["LangCondition", "CDLabeler"], "1", StringComparison.OrdinalIgnoreCase) &&
                                        File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), configFilesInfo["FilePath", pair.Key])))
                    {
                        try
                        {
                            featureList[pair.Key] = Int32.Parse(pair.Value);
                        }
                        catch { /*ignore*/ }
                    }
                }
                //User's guide
                else if (string.Equals(pair.Key, "UserGuide", StringComparison.OrdinalIgnoreCase))
                {
                    featureList[pair.Key] = 0;
                    // FilePath for UserGuide is a format string whose placeholder takes
                    // uiParam.GetUserGuideLangName(). For example, "Guide\{0}" with "xx" gives
                    // folder "Guide\xx" under the assembly folder.
                    string lang7z = string.Format(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), configFilesInfo["FilePath", pair.Key]),
                                                   uiParam.GetUserGuideLangName());

                    try
                    {
                        // The guide counts only if that folder holds a file matching top.*. A
                        // missing folder makes GetFiles throw, and the catch turns that into 0.
                        if (Directory.GetFiles(lang7z, "top.*").Count() != 0)
                        {
                            featureList[pair.Key] = Int32.Parse(pair.Value);
                        }
                    }
                    catch
                    {
                        featureList[pair.Key] = 0;
                    }
                }
                //Store Driver
                else if ( string.Equals(pair.Key, "StoreDriver", StringComparison.OrdinalIgnoreCase) )
                {
                    // FilePath may list several comma-separated files, and the first one that
                    // exists sets the flag. If none exists, the key gets no entry at all.
                    string[] driverPaths = configFilesInfo [ "FilePath", pair.Key ].Split( new char[] { ',' } );
                    // Combine with a single argument returns it unchanged, so the paths resolve
                    // against the assembly folder.
                    string seriesFolder = Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ) );
                    foreach ( string driverPath in driverPaths )
                    {
                        if ( File.Exists(Path.Combine( seriesFolder, driverPath) ) )
                        {
                            featureList [ pair.Key ] = Int32.Parse( pair.Value );
                            break;
                        }
                    }
                }
                //Default
                else
                {
                    // Any other feature counts only if its FilePath file exists beside the
                    // assembly. A flag that fails to parse leaves no entry.
                    if (File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), configFilesInfo["FilePath", pair.Key])))
                    {
                        try
                        {
                            if (pair.Key.Equals("PsDriverJpn"))
                            {
                                // To triger windows install json "PsDriverJpn:[PsDriver, dependencies, PsDriverJpn_Version=1.0]"
                                featureList["PsDriver"] = Int32.Parse(pair.Value);
                            }
                            else
                            {
                                featureList[pair.Key] = Int32.Parse(pair.Value);
                            }
                        }
                        catch { /*ignore*/ }
                    }
                    else
                    {
                        // A missing PsDriverJpn file likewise sets PsDriver to 0 instead of adding
                        // a PsDriverJpn key.
                        if (pair.Key.Equals("PsDriverJpn"))
                        {
                            featureList["PsDriver"] = 0;
                        }
                        else
                        {
                            featureList[pair.Key] = 0;
                        }
                    }
                }
            }
            return featureList;
        }
    }
}
