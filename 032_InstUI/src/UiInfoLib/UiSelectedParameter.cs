/*
 * Holds the choices and settings gathered for an install run and answers questions about the
 * target device from configuration files. Print type, scan type and series ID come from the first
 * file in a series folder beside the running assembly. Cut-print, firmware-check, ODM and
 * mobile-setup values come from a ConfigFileInfo filled from this object, where a Model entry
 * takes priority over a Series entry. Printer driver settings are read and written through an
 * external helper executable, and GetPrinterCurrentParam records the printer name that
 * SetPrinterDefaultParam later reuses. BOC-related state is grouped in the nested CurrentBOCParam
 * and reset together by BocParamInitialize.
 */
using FirmwareUpdateCheckLib;
using InstUI.ExportLog;
using InstUI.FwUpdtParameter;
using InstUI.SetupCommonLibrary;
using MIB;
using SetupCommonLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UiInfoLib
{
    public class UiSelectedParameter
    {
        // Interface bits (InstUI.ini [Setting] Interface, the interface page, the command line).
        public const int INTERFACE_USB = 1;
        public const int INTERFACE_LAN = 2;
        public const int INTERFACE_WIRELESS = 4;
        /// <summary>
        /// LAN and wireless combined, 2 | 4 = 6, so both bits are set. ANDing an Interface value
        /// with it is nonzero when either bit is present.
        /// </summary>
        public const int INTERFACE_DLG_LAN_WIRELESS = INTERFACE_LAN | INTERFACE_WIRELESS;

        /// <summary>
        /// OS情報
        /// </summary>
        public OSInfomation osInfo = new OSInfomation();

        public SearchDeviceLib.DeviceInfo deviceInfo { get; set; }

        public Dictionary<string,string> datFilesInfo { get; set; }

        public List<string> featureSelected { get; set; }

        public List<string> addSoftware { get; set; }

        public bool RunOmnijoin;

        public bool RunDiagnosis;

        /// <summary>
        /// AviataをRunするかどうか
        /// </summary>
        public bool runAviata = true;
        /// <summary>
        /// BOCが利用できるかのフラグ　利用できれば1:できなければ-1
        /// </summary>
        public int bocSupport = LorlaTix.INIT_VALUE;

        public CurrentBOCParam BocParam = new CurrentBOCParam();
        /// <summary>
        /// Test Printをするかどうか
        /// </summary>
        public bool mibSet = false;

        public int langID { get; set; }

        /// <summary>
        /// running Silent
        /// </summary>
        public bool silent;

        /// <summary>
        /// running EasySetup
        /// </summary>
        public bool easySetup;

        /// <summary>
        /// Silentかどうか（silent or easysetup）
        /// </summary>
        public bool Silent
        {
            // True when either silent or easySetup is set; GetSilentType separates the two cases.
            get
            {
                return (silent || easySetup) ? true : false;
            }
        }

        public string modelIFKey { get; set; }
        public int Interface { get; set; }

        public int addPrintQueue = 0;

        /// <summary>
        /// /oem オプションが指定されたかどうか
        /// </summary>
        public bool Oem { get; set; }

        /// <summary>
        /// /mibset が指定されていたらF＝反転する、初期値はF
        /// </summary>
        public bool setParam { get; private set; } = false;
        /// <summary>
        /// Interfaceを確認
        /// </summary>
        /// <returns>Interfaceのとき戻り値trueを返す</returns>
        public bool IsCheckPort()
        {
            // Only a PrintType of "0" (case-insensitive) turns the check off. A missing value
            // gives null, which string.Compare treats as unequal to "0", so the result stays true.
            string printType = GetPrintType();
            bool ret = true;
            //Print=0のとき、機能がなし
            if (string.Compare(printType, "0", true) == 0)
            {
                ret = false;
            }
            //Interfaceを返す
            return ret;
        }

        /// <summary>
        /// printTypeを取得
        /// </summary>
        /// <returns>printTypeが格納されている変数</returns>
        private string GetPrintType()
        {
            // Reads whichever path Directory.GetFiles lists first in the series folder next to the
            // running assembly. GetFiles returns full paths here, so Path.Combine keeps
            // filePaths[0] as given. GetFiles throws if the folder does not exist, and an empty
            // folder leaves the result null.
            string printType = null;
            string iniFileFolderPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "series");
            string[] filePaths = Directory.GetFiles(iniFileFolderPath);//ディレクトリを取得
            if (filePaths != null && filePaths.Length != 0)
            {
                IniFile iniFile = new IniFile(Path.Combine(iniFileFolderPath, filePaths[0]));
                printType = iniFile["Series", "PrintType"];
            }
            //printTypeを返す
            return printType;
        }

        /// <summary>
        /// ScanTypeを取得
        /// </summary>
        /// <returns>ScanTypeが格納されている変数</returns>
        private string GetScanType()
        {
            // Same lookup as GetPrintType, reading ScannerType from the Series section.
            string Type = null;
            string iniFileFolderPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "series");
            string[] filePaths = Directory.GetFiles(iniFileFolderPath);//ディレクトリを取得
            if (filePaths != null && filePaths.Length != 0)
            {
                IniFile iniFile = new IniFile(Path.Combine(iniFileFolderPath, filePaths[0]));
                Type = iniFile["Series", "ScannerType"];
            }
            //ScanTypeを返す
            return Type;
        }
        /// <summary>
        /// Each type counts as present unless it equals "0". PrintType "1" with ScannerType "0"
        /// gives PRINTER, and both "0" gives UNKNOWN. Both null (empty series folder) compare
        /// unequal to "0" and give MULTI_FUNCTION. The series file is read twice, once per getter.
        /// </summary>
        public UiSelectedParameterConstants.DeviceType GetDeviceType()
        {
            string printType = GetPrintType(); ;
            string scanType = GetScanType(); ;
            UiSelectedParameterConstants.DeviceType deviceType = UiSelectedParameterConstants.DeviceType.UNKNOWN;

            if (string.Compare(printType, "0", true) != 0 && string.Compare(scanType, "0", true) != 0)
            {
                deviceType = UiSelectedParameterConstants.DeviceType.MULTI_FUNCTION;
            }
            else if (string.Compare(printType, "0", true) != 0)
            {
                deviceType = UiSelectedParameterConstants.DeviceType.PRINTER;
            }
            else if (string.Compare(scanType, "0", true) != 0)
            {
                deviceType = UiSelectedParameterConstants.DeviceType.SCANNER;
            }

            ExportLogManager.WriteLog("GetDeviceTyep() ret = " + deviceType.ToString());
            return deviceType;
        }
        /// <summary>
        /// SeriesIDを取得
        /// </summary>
        /// <returns>SeriesID</returns>
        public string GetSeriesID()
        {
            // Same first-file lookup as GetPrintType, returning the Series SeriesID value, or null
            // when the folder is empty.
            string seriesID = null;
            string iniFileFolderPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "series");
            string[] filePaths = Directory.GetFiles(iniFileFolderPath);//ディレクトリを取得
            if (filePaths != null && filePaths.Length != 0)
            {
                IniFile iniFile = new IniFile(Path.Combine(iniFileFolderPath, filePaths[0]));
                seriesID = iniFile["Series", "SeriesID"];
            }
            //SeriesIDを返す
            return seriesID;
        }

        /// <summary>
        /// MobileSetupのパラメータを取得（SeriesParameter）
        /// </summary>
        /// <returns>MobileSetupのパラメータ</returns>
        public string GetMobileSetupSeriesID()
        {
            // A non-empty Model SeriesParameter wins over the Series one. With both empty the
            // result is an empty string, never null.
            string mobleSetupSeriesParam = string.Empty;

            var fwFileInfo = new SetupCommonLib.ConfigFileInfo();

            fwFileInfo.AddUiSelectedParameterInfo(this);

            string modelParam = fwFileInfo["Model", "SeriesParameter"];
            string seriesParam = fwFileInfo["Series", "SeriesParameter"];

            if (!string.IsNullOrEmpty(modelParam))
            {
                mobleSetupSeriesParam = modelParam;
            }
            else if (!string.IsNullOrEmpty(seriesParam))
            {
                mobleSetupSeriesParam = seriesParam;
            }
            return mobleSetupSeriesParam;
        }

        /// <summary>
        /// CutPrint判定処理
        /// </summary>
        /// <returns></returns>
        public bool IsCutPrint()
        {
            // Only the highest-priority non-empty entry decides: Model CutPrint "0" gives false
            // even when Series says "1", and only the value "1" means true. Any exception while
            // building or reading the configuration is logged and yields false.
            bool ret = false;

            try
            {
                var fwFileInfo = new SetupCommonLib.ConfigFileInfo();
                fwFileInfo.AddUiSelectedParameterInfo(this);

                string modelParam = fwFileInfo["Model", "CutPrint"];
                string seriesParam = fwFileInfo["Series", "CutPrint"];
                if (!string.IsNullOrEmpty(modelParam))
                {
                    ret = (string.Equals(modelParam, "1", StringComparison.OrdinalIgnoreCase) ? true : false);
                }
                else if (!string.IsNullOrEmpty(seriesParam))
                {
                    ret = (string.Equals(seriesParam, "1", StringComparison.OrdinalIgnoreCase) ? true : false);
                }
            }
            catch (Exception e)
            {
                ExportLogManager.WriteLog(e.ToString());
            }

            return ret;
        }

        /// <summary>
        /// UserGuide.htmlの言語フォルダを取得する
        /// </summary>
        /// <returns>指定言語のフォルダ名</returns>
        public string GetUserGuideLangName()
        {
            // The three dictionary keys must be present, or the indexer throws
            // KeyNotFoundException. The series UserGuide entry is a format string whose {0}
            // receives the language folder. With UserGuide "guide\{0}", model folder "M1" and
            // language folder "en", the checked path is guide\M1\en beside the assembly, and the
            // returned name is M1\en.
            IniFile SeriesIni = new IniFile(datFilesInfo["SeriesDat"]);
            IniFile LangIni = new IniFile(datFilesInfo["LangDat"]);
            IniFile ModelIni = new IniFile(datFilesInfo["ModelDat"]);
            string retFolderName = string.Empty;

            string seriesFilePath = Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), SeriesIni["FilePath", "UserGuide"]);

            // モデルフォルダ名を取得し、設定されていたら言語フォルダの上にモデルフォルダを設定する
            string modelFolder = ModelIni["Model", "UserGuideModelFolder"];
            string langFolder = LangIni["Lang", "UserGuideLangFolder"];
            if (!string.IsNullOrEmpty(modelFolder))
            {
                langFolder = Path.Combine(modelFolder, langFolder);
            }
            string filePath = string.Format(seriesFilePath, langFolder);
            string subFilePath = string.Format(seriesFilePath, LangIni["Lang", "UserGuideSubLangFolder"]);

            // The primary folder wins only if the raw language entry is non-empty and the folder
            // exists. The fallback sub-language folder is tried without the model prefix. If
            // neither exists, the result is an empty string.
            if (!string.IsNullOrEmpty(LangIni["Lang", "UserGuideLangFolder"]) && Directory.Exists(filePath))
            {
                retFolderName = langFolder;
            }
            else if (!string.IsNullOrEmpty(LangIni["Lang", "UserGuideSubLangFolder"]) && Directory.Exists(subFilePath))
            {
                retFolderName = LangIni["Lang", "UserGuideSubLangFolder"];
            }

            return retFolderName;
        }

        /// <summary>
        /// Returns the BOC-related state to its starting values. setParam comes from GeoInfoService
        /// rather than a constant, so after this call SetMibSetParam toggles relative to that
        /// default.
        /// </summary>
        public void BocParamInitialize()
        {
            bocSupport = LorlaTix.INIT_VALUE;
            mibSet = false;
            setParam = GeoInfoService.GetSendInfomationDefault();
            BocParam.Reset();
        }
        /// <summary>
        /// Mibset反転
        /// </summary>
        public void SetMibSetParam()
        {
            // Toggles rather than sets, so calling it twice restores the previous value.
            setParam = !setParam;
        }

        /// <summary>
        /// ファームチェックが必要かどうか
        /// </summary>
        /// <returns></returns>
        public bool IsFirmUpdateCheck()
        {
            // EasySetup skips the check outright. Because GetSilentType tests silent first, a run
            // with both flags set counts as silent and still reads the configuration. Otherwise a
            // non-empty Model FirmUpdate decides before Series, "1" meaning true, and both empty
            // means false.
            if(GetSilentType() == UiSelectedParameterConstants.SilentType.TYPE_EASYSETUP)
            {
                return false;
            }

            bool firmUpdateCheck = false;

            var fwFileInfo = new SetupCommonLib.ConfigFileInfo();
            fwFileInfo.AddUiSelectedParameterInfo(this);

            string modelParam = fwFileInfo["Model", "FirmUpdate"];
            string seriesParam = fwFileInfo["Series", "FirmUpdate"];

            if (string.IsNullOrEmpty(modelParam) && string.IsNullOrEmpty(seriesParam))
            {
                //default false
                firmUpdateCheck = false;
            }
            else if (!string.IsNullOrEmpty(modelParam))
            {
                firmUpdateCheck = (string.Equals(modelParam, "1", StringComparison.OrdinalIgnoreCase) ? true : false);
            }
            else if(!string.IsNullOrEmpty(seriesParam))
            {
                firmUpdateCheck = (string.Equals(seriesParam, "1", StringComparison.OrdinalIgnoreCase) ? true : false);
            }

            return firmUpdateCheck;
        }

        public FirmUpdateCheck.FirmUpdate.ServiceReturn firmUpdateServiceResult = new FirmUpdateCheck.FirmUpdate.ServiceReturn();

        /// <summary>
        /// Reads only the Series ODMModel entry, with no Model override; only "1"
        /// (case-insensitive) gives true.
        /// </summary>
        public bool IsODM()
        {
            var odmCheck = false;

            var fwFileInfo = new SetupCommonLib.ConfigFileInfo();
            fwFileInfo.AddUiSelectedParameterInfo(this);

            string odmParam = fwFileInfo["Series", "ODMModel"];
            if (!string.IsNullOrEmpty(odmParam))
            {
                odmCheck =(string.Equals(odmParam, "1", StringComparison.OrdinalIgnoreCase) ? true : false);
            }

            return odmCheck;
        }

        /// <summary>
        /// Printer name remembered by GetPrinterCurrentParam and reused by SetPrinterDefaultParam.
        /// If no get has run, the set calls pass an empty quoted name.
        /// </summary>
        private string printerName = string.Empty;
        /// <summary>
        /// Driverの現在値を取得する
        /// </summary>
        public void GetPrinterCurrentParam(string printerName, string paramName)
        {
            // Overwrites the shared printerName even when the helper executable is missing.
            this.printerName = printerName;

            string currentParamExe = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportModules", "PrinterDriverSettingChanger", "PrinterDriverSettingChanger.exe");
            if (File.Exists(currentParamExe))
            {
                Process currentParamProcess = null; 

                try
                {
                    // The printer name is wrapped in quotes with inner quotes escaped, so A"B is
                    // passed as "A\"B" followed by /get and the parameter name.
                    string param = "\"" + (this.printerName ?? string.Empty).Replace("\"", "\\\"") + "\" /get " + paramName;
                    currentParamProcess = Process.Start(currentParamExe, param);
                    currentParamProcess.WaitForExit();
                    int retCode = currentParamProcess.ExitCode;

                    // The helper's exit code carries the value; a negative code is logged as an
                    // error and not stored. Dictionary.Add throws on a repeated parameter name and
                    // the catch logs it, so a second read of the same parameter keeps the first
                    // value.
                    if (currentParamProcess.ExitCode >= 0)
                    {
                        CurrentPrinterParam.Add(paramName, retCode);
                        ExportLogManager.WriteLog("currentParam( " + paramName + " ) : " + retCode);
                    }
                    else
                    {
                        ExportLogManager.WriteLog("Get currentParam Error( " + paramName + " ) : " + retCode);
                    }
                }
                catch (Exception e)
                {
                    ExportLogManager.WriteLog("GetPrinterCurrentParam( " + paramName + " ) : " + e.ToString());
                }
                finally
                {
                    if (currentParamProcess != null)
                    {
                        currentParamProcess.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Values read from the driver, keyed by parameter name, filled by GetPrinterCurrentParam.
        /// </summary>
        public Dictionary<string, int> CurrentPrinterParam = new Dictionary<string, int>();

        /// <summary>
        /// Parameter names and values that SetPrinterDefaultParam sends to the helper, one run per
        /// entry.
        /// </summary>
        public Dictionary<string, int> SetPrinterParam = new Dictionary<string, int>();
        public void SetPrinterDefaultParam()
        {
            string setDefaultExe = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportModules", "PrinterDriverSettingChanger", "PrinterDriverSettingChanger.exe");
            if (File.Exists(setDefaultExe))
            {
                foreach (var item in SetPrinterParam)
                {
                    Process setDefaultParamProcess = null;
                    try
                    {
                        // Each entry runs the helper once and waits for it; key Duplex with value
                        // 1 gives the arguments "name" /set Duplex 1. The exit code is only
                        // logged, and a failure on one entry is logged without stopping the rest.
                        setDefaultParamProcess = Process.Start(setDefaultExe, "\"" + (printerName ?? string.Empty).Replace("\"", "\\\"") + "\" /set " + item.Key + " " + item.Value);
                        setDefaultParamProcess.WaitForExit();
                        int retCode = setDefaultParamProcess.ExitCode;

                        ExportLogManager.WriteLog("SetPrinterDefaultParam : ExitCode = " + setDefaultParamProcess.ExitCode);
                        ExportLogManager.WriteLog("SetPrinterDefaultParam : " + item.Key + " " + item.Value);
                    }
                    catch (Exception e)
                    {
                        ExportLogManager.WriteLog("SetPrinterDefaultParam : " + e.ToString());
                    }
                    finally
                    {
                        if (setDefaultParamProcess != null)
                        {
                            setDefaultParamProcess.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 動作モードを取得
        /// </summary>
        /// <returns></returns>
        public UiSelectedParameterConstants.SilentType GetSilentType()
        {
            // Silent takes precedence over EasySetup when both flags are set.
            if (silent == true)
            {
                return UiSelectedParameterConstants.SilentType.TYPE_SILENT;
            }
            else if (easySetup == true)
            {
                return UiSelectedParameterConstants.SilentType.TYPE_EASYSETUP;
            }
            else
            {
                return UiSelectedParameterConstants.SilentType.TYPE_NOT_SILENT;
            }
        }

        /// <summary>
        /// There is a current BOC parameter
        /// </summary>
        public class CurrentBOCParam
        {
            /// <summary>
            /// myPortal client ID
            /// </summary>
            public Tuple<int, bool> mySoraClient;
            /// <summary>
            /// BOC Enable or Disable
            /// </summary>
            public Tuple<int, bool> bocEnable;
            /// <summary>
            /// Output operation history
            /// </summary>
            public Tuple<int, bool> bocOpeHistory;

            /// <summary>
            /// Calling Reset here sets all three tuples before the constructor returns.
            /// </summary>
            public CurrentBOCParam()
            {
                Reset();
            }

            /// <summary>
            /// Tuples are immutable, so resetting replaces each with a new one holding the initial
            /// value and false.
            /// </summary>
            public void Reset()
            {
                mySoraClient = new Tuple<int, bool>(LorlaTix.INIT_VALUE, false);
                bocEnable = new Tuple<int, bool>(LorlaTix.INIT_VALUE, false);
                bocOpeHistory = new Tuple<int, bool>(LorlaTix.INIT_VALUE, false);
            }
        }
    }
}
