/*
 * Writes one INI file for the selected printer model into the launcher's install folder, listing
 * the commands and web links the launcher shows for that model. The constructor loads the setup
 * config together with the chosen UI parameters and reads the company name once; every later
 * lookup depends on that name, so it must run before CreateModelInfoFile. CreateModelInfoFile asks
 * the install registry, through GetInstalledStatus and the GetInstalledPath overloads, which
 * features are installed and where. It then writes entries section by section, building command
 * lines from install paths, the model key and the device's node name or IP address. Web links come
 * from LinkInfo or from URL templates in the config and are written only when non-empty.
 * GetHowToGuideHtmlPath finds the language-specific help page that some buttons point to.
 */
using System;
using System.Linq;
using System.IO;
using InstUI.ViewModel;
using OptionalSoftwareLibrary;
using InstUI.SetupCommonLibrary;

namespace SoftwareInstallLib
{
    /// <summary>QualeNiaSettingファイル作成クラス
    /// </summary>
    /// <remarks>
    /// 提供するUI、機能によって動的に変更されるQualeNiaSettingファイルを作成する
    /// </remarks>
    public class QualeNiaSetting
    {
        /// <summary>QualeNiaSetting関係の値
        /// </summary>
        /// <remarks>
        /// QualeNiaSettingファイルで使用されるに値を定義
        /// </remarks>
        private static class QualeNiaSettingConstants
        {
            // セクション名

            /// <summary>共通セクション名
            /// </summary>
            public static readonly string SECTION_COMMON = "COMMON";
            /// <summary>メニュー一覧セクション名
            /// </summary>
            public static readonly string SECTION_INDEX = "INDEX";
            /// <summary>スキャンセクション名
            /// </summary>
            public static readonly string SECTION_SCAN = "SCAN";
            /// <summary>PCFAXセクション名
            /// </summary>
            public static readonly string SECTION_PCFAX = "PCFAX";
            /// <summary>便利ツールセクション名
            /// </summary>
            public static readonly string SECTION_TOOL = "TOOL";
            /// <summary>フォト画面セクション名
            /// </summary>
            public static readonly string SECTION_PHOTO = "PHOTO";
            /// <summary>困った時はセクション名
            /// </summary>
            public static readonly string SECTION_MORE = "MORE";
            /// <summary>ユーザーズガイドセクション名
            /// </summary>
            public static readonly string SECTION_SUPPORT = "SUPPORT";
            /// <summary>消耗品セクション名
            /// </summary>
            public static readonly string SECTION_SUPPLY = "SUPPLY";
            /// <summary>iP&Sセクション名
            /// </summary>
            public static readonly string SECTION_IPS = "IPS";

            // キー名
            /// <summary>表示名キー
            /// </summary>
            public static readonly string KEY_DISPLAYNAME = "DisplayName";
            //スキャンボタン関連
            /// <summary>iPrint&Scanキー名
            /// </summary>
            public static readonly string KEY_IPS_LINK = "IPSLINK";
            /// <summary>カスタマイズスキャン設定キー名
            /// </summary>
            public static readonly string KEY_CONTROLCENTER_SCAN = "ControlCenter_Scan";
            /// <summary>スキャナユーティリティキー名
            /// </summary>
            public static readonly string KEY_SCANNER_UTILITY = "ScannerUtility";
            /// <summary>WINスキャナ&カメラの起動キー名
            /// </summary>
            public static readonly string KEY_SCANNER_AND_CAMERAS = "ScannerAndCameras";
            /// <summary>WINスキャナ&カメラの起動ヘルプキー名
            /// </summary>
            public static readonly string KEY_HOWTOSCAN = "Scan_howto";
            /// <summary>FAXキー名
            /// </summary>
            public static readonly string KEY_CONTROLCENTER_FAX = "ControlCenter_Fax";
            /// <summary>FAXアドレス帳キー名
            /// </summary>
            public static readonly string KEY_ADDRESSBOOK = "AddressBook";
            /// <summary>FAXセットアップツールキー名
            /// </summary>
            public static readonly string KEY_FAXSETUP = "FaxSetup";
            /// <summary>FAXバージョン情報キー名
            /// </summary>
            public static readonly string KEY_FAXVERSION = "FaxVersion";
            /// <summary>FAX送信ヘルプ遷移用キー名
            /// </summary>
            public static readonly string KEY_HOWTOFAXTX = "FaxTx_howto";
            /// <summary>FAX受信の起動キー名
            /// </summary>
            public static readonly string KEY_RECIEVE = "Recieve";
            /// <summary>FAX受信起動ヘルプキー名
            /// </summary>
            public static readonly string KEY_HOWTOFAXRX = "FaxRx_howto";
            /// <summary>状態監視の起動キー名
            /// </summary>
            public static readonly string KEY_STATUSMONITOR = "StatusMonitor";
            /// <summary>状態表示の起動キー名
            /// </summary>
            public static readonly string KEY_STATUSINDICATOR = "StatusIndicator";
            /// <summary>ソフトウェア更新ツールの起動キー名
            /// </summary>
            public static readonly string KEY_UPDATE_TOOL = "SoftwareUpdateTool";
            /// <summary>リモートセットアップツールの起動キー名
            /// </summary>
            public static readonly string KEY_REMOTESETUP = "RemoteSetup";
            /// <summary>ネットワークレポート修復ツールキー名
            /// </summary>
            public static readonly string KEY_NETWORKREPAIR = "NetworkRepairTool";
            /// <summary>ソフトウェア削除ツールの起動キー名
            /// </summary>
            public static readonly string KEY_UNINSTALL = "Uninstall";
            /// <summary>BSCbrAdminLight起動キー名
            /// </summary>
            public static readonly string KEY_BSC_BRADMIN_LIGHT = "BSC_BrAdminLight";
            /// <summary>BSCbrAdminPro起動キー名
            /// </summary>
            public static readonly string KEY_BSC_BRADMIN_PRO = "BSC_BrAdminPro";
            /// <summary>BSCDDW起動キー名
            /// </summary>
            public static readonly string KEY_BSC_DDW = "BSC_DDW";

            /// <summary>困った時はセクションのキー名
            /// </summary>
            public static readonly string EWS = "EWS";

            //フォト画面
            /// <summary>フォトコントロールセンターの起動キー名
            /// </summary>
            public static readonly string KEY_CONTROLCENTER_PHOTO = "ControlCenter_Photo";

            /// <summary>製品おたすけ隊キー名
            /// </summary>
            public static readonly string KEY_RENDATIXHELP = "RendatixHelp";

            //困った時はセクション
            /// <summary>WebConnectキー名
            /// </summary>
            public static readonly string KEY_WEBCONNECT = "WebConnect";
            /// <summary>PhotoCaptureCenterキー名
            /// </summary>
            public static readonly string KEY_PHOTOCAPTURECENTER = "PhotoCaptureCenter";
            /// <summary>CreativeCenterキー名
            /// </summary>
            public static readonly string KEY_CREATIVECENTER = "CreativeCenter";
            /// <summary>SpecialSiteUrlキー名
            /// </summary>
            public static readonly string KEY_SPECIALSITE = "SpecialSiteUrl";
            /// <summary>OmniJoinキー名
            /// </summary>
            public static readonly string KEY_OMNIJOIN = "OmniJoin";
            /// <summary>Onlineキー名
            /// </summary>
            public static readonly string KEY_RENDATIXONLINE = "RendatixOnline";
            /// <summary>AppsLinkキー名
            /// </summary>
            public static readonly string KEY_RENDATIXAPPS = "AppsLink";
            /// <summary>DownloadLinkキー名
            /// </summary>
            public static readonly string KEY_DOWNLOADLINK = "DownloadLink";
            /// <summary>MobileSetupキー名
            /// </summary>
            public static readonly string KEY_MOBILESETUP = "MobileSetup";
            /// <summary>BscPaperPort14キー名
            /// </summary>
            public static readonly string KEY_BSC_PAPERPORT14 = "BSC_PaperPort14";
            /// <summary>BSC_PageManager9キー名
            /// </summary>
            public static readonly string KEY_BSC_PAGEMANAGER9 = "BSC_PageManager9";
            /// <summary>BSC_HomePagePrint2キー名
            /// </summary>
            public static readonly string KEY_BSC_HOMEPAGEPRINT2 = "BSC_HomePagePrint2";
            /// <summary>BSC_BSancWBキー名
            /// </summary>
            public static readonly string KEY_BSC_BSANCWB = "BSC_BSandWB";
            /// <summary>BSC_ImageFolioキー名
            /// </summary>
            public static readonly string KEY_BSC_IMAGEFOLIO = "BSC_ImageFolio";
            /// <summary>BSC_ISISDriverキー名
            /// </summary>
            public static readonly string KEY_BSC_ISISDRIVER = "BSC_ISISDriver";
            /// <summary>BSC_BizCard6キー名
            /// </summary>
            public static readonly string KEY_BSC_BIZCARD6 = "BSC_BizCard6";
            /// <summary>BSC_FineReader11Proキー名
            /// </summary>
            public static readonly string KEY_BSC_FINEREADER11PRO = "BSC_FineReader11Pro";
            /// <summary>BSC_FineReader12Sprintキー名
            /// </summary>
            public static readonly string KEY_BSC_FINEREADER12SPRINT = "BSC_FineReader12Sprint";
            /// <summary>BSC_PDFTransformerキー名
            /// </summary>
            public static readonly string KEY_BSC_PDFTRANSFORMER = "BSC_PDFTransformer";
            /// <summary>BSC_YMFilingEntry4キー名
            /// </summary>
            public static readonly string KEY_BSC_YMFILINGENTRY4 = "BSC_YMFilingEntry4";
            /// <summary>BSC_PowerPDFキー名
            /// </summary>
            public static readonly string KEY_BSC_POWERPDF = "BSC_PowerPDF";

            //ユーザーズガイドセクション
            /// <summary>SupportInfoキー名
            /// </summary>
            public static readonly string KEY_SUPPORT_INFO = "SupportInfo";
            /// <summary>ユーザーズガイドの起動キー名
            /// </summary>
            public static readonly string KEY_USERSGUIDE = "UsersGuide";
            /// <summary>オンラインFAQキー名
            /// </summary>
            public static readonly string KEY_ONLINEFAQ = "OnlineFAQ";
            /// <summary>オンライン登録キー名
            /// </summary>
            public static readonly string KEY_ONLINEREGISTRATION = "OnlineRegistration";
            /// <summary>リファレンスガイドキー名
            /// </summary>
            public static readonly string KEY_REFERENCEGUIDE = "ReferenceGuide";

            //消耗品セクション
            /// <summary>純正品案内リンクキー名
            /// </summary>
            public static readonly string KEY_GENUINELINK = "GenuineLink";
        }
        /// <summary>選択した提供するUI、機能の情報
        /// </summary>
        private UiInfoLib.UiSelectedParameter FUiParam;
        /// <summary>config情報が格納された情報
        /// </summary>
        private SetupCommonLib.ConfigFileInfo FConfigFile;
        /// <summary>カンパニー名
        /// </summary>
        private string FCompanyName;

        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="uiParam">選択した提供するUI、機能の情報</param>
        public QualeNiaSetting(UiInfoLib.UiSelectedParameter uiParam)
        {
            // The parameter object is kept for the whole lifetime of the instance;
            // CreateModelInfoFile reads modelIFKey, deviceInfo, Interface, bocSupport and
            // featureSelected from it.
            this.FUiParam = uiParam;
            // A fresh config object is made per instance, so two instances built from different
            // parameters do not share config state.
            this.FConfigFile = new SetupCommonLib.ConfigFileInfo();

            //UI情報を追加する
            FConfigFile.AddUiSelectedParameterInfo(uiParam);
            // This must come after AddUiSelectedParameterInfo so the config already holds this
            // selection's data. The value is cached here and passed to every registry lookup, so
            // later changes to the config do not affect it.
            this.FCompanyName = this.FConfigFile["Series", "Company"];               
        
        }
        /// <summary>QualeNiaSettingファイルを作成
        /// </summary>
        /// <remarks>
        /// CreateModelInfoFolderで作成したフォルダにモデル情報ファイルを作成
        /// </remarks>
        public void CreateModelInfoFile()
        {            
            InstalledInformationRegistry installedReg = new InstalledInformationRegistry();
            // The launcher's folder is read from the "Path" value of the QualeNia feature under
            // the company name. The displayfeature chosen next is "FeatureU" only when both
            // ipAddress and nodeName are empty, and "FeatureL" otherwise. For example, ip "" with
            // node "abc" gives FeatureL, and both empty gives FeatureU. That name selects which
            // config section supplies the iPrint&Scan, EWS and RendatixHelp flags further down.
            string tagertPath = this.GetInstalledPath("QualeNia", FCompanyName,"Path");

            // If the folder is missing, the whole method does nothing and writes no file; no error
            // is raised.
            if (Directory.Exists(tagertPath))
            {
                //displayfeatureはインストール対象の機能
                //ip情報があればipアドレスを使用nodeアドレスがあればnodeアドレスを使用
                string displayfeature = string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress) ? (!string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) ? "FeatureL" : "FeatureU") : "FeatureL";

                /// config情報を追加するにあたりIniFileクラスを作った
                SetupCommonLib.IniFile machineInfoFile = new SetupCommonLib.IniFile(Path.Combine(tagertPath, FUiParam.modelIFKey + ".ini"));
                //共通項目            
                machineInfoFile[QualeNiaSettingConstants.SECTION_COMMON,QualeNiaSettingConstants.KEY_DISPLAYNAME]= FUiParam.modelIFKey;

                //一覧
                machineInfoFile[QualeNiaSettingConstants.SECTION_INDEX,QualeNiaSettingConstants.SECTION_IPS]="1";
                // The INDEX numbers are written every time, whether or not the matching sections
                // later receive any keys. The order is IPS 1, SCAN 2, MORE 3, PCFAX 4, TOOL 5,
                // PHOTO 6, SUPPLY 7, SUPPORT 8, which differs from the order in which the sections
                // are filled below.
                machineInfoFile[QualeNiaSettingConstants.SECTION_INDEX, QualeNiaSettingConstants.SECTION_SCAN] = "2";
                machineInfoFile[QualeNiaSettingConstants.SECTION_INDEX, QualeNiaSettingConstants.SECTION_MORE] = "3";
                machineInfoFile[QualeNiaSettingConstants.SECTION_INDEX, QualeNiaSettingConstants.SECTION_PCFAX] = "4";
                machineInfoFile[QualeNiaSettingConstants.SECTION_INDEX, QualeNiaSettingConstants.SECTION_TOOL] = "5";
                machineInfoFile[QualeNiaSettingConstants.SECTION_INDEX, QualeNiaSettingConstants.SECTION_PHOTO] = "6";
                machineInfoFile[QualeNiaSettingConstants.SECTION_INDEX, QualeNiaSettingConstants.SECTION_SUPPLY] = "7";
                machineInfoFile[QualeNiaSettingConstants.SECTION_INDEX, QualeNiaSettingConstants.SECTION_SUPPORT] = "8";
                

                // ControlCenterの起動パスを取得
                //今の仕様どちらかの設置はコントロールセンター4.ds or コントロールセンター4.mfpであり同時設置はないからbreakなし
                string controlcenterPath = string.Empty;
                // The path stays empty when neither ControlCenter variant is installed. Every
                // later ControlCenter entry (scan, fax, photo) checks for an empty path and is
                // then skipped.
                if (GetInstalledStatus("ControlCenter4.mfp") == true)
                {
                    controlcenterPath = GetInstalledPath("ControlCenter4.mfp");
                }
                // Because this check runs second, the ".ds" path would overwrite the ".mfp" path
                // if the registry reported both as installed.
                if (GetInstalledStatus("ControlCenter4.ds") == true)
                {
                    controlcenterPath = GetInstalledPath("ControlCenter4.ds");
                }

                // The IPS link is skipped only when both flags are exactly "0". Any other value,
                // including one that is missing from the displayfeature section, lets the link
                // through.
                if (!string.Equals(FConfigFile[displayfeature, "iPrint&Scan"], "0") || !string.Equals(FConfigFile[displayfeature, "iPrint&ScanWithoutShortCut"], "0"))
                {
                    string section = QualeNiaSettingConstants.SECTION_IPS;
                    // The URL is built in LinkInfo from the whole parameter object, and an empty
                    // result means nothing is written for IPS.
                    string value = SetupCommonLib.LinkInfo.GetiPSUrl(FUiParam);  
                    if (!string.IsNullOrEmpty(value)) { machineInfoFile[section, QualeNiaSettingConstants.KEY_IPS_LINK] = value; }

                }
                //モデル基本の指定によっては
                // SCANBUTTON
                if (GetInstalledStatus("ScannerDriver") == true)
                {
                    // This literal equals SECTION_SCAN. The ControlCenter entry below is the
                    // ControlCenter path followed by a quoted model key and a tab code. For
                    // example, path C:\cc.exe with key M1 gives: C:\cc.exe /model="M1"
                    // /OpenTab=0x01. The fax and photo entries use the same shape with tab codes
                    // 0x05 and 0x03.
                    string sectionScan = "SCAN";
                    
                    // コントロールセンター起動パスがあれば
                    if (!string.IsNullOrEmpty(controlcenterPath)){machineInfoFile[sectionScan, QualeNiaSettingConstants.KEY_CONTROLCENTER_SCAN] = controlcenterPath + " /model=\"" + FUiParam.modelIFKey + "\" /OpenTab=0x01";           
                    }

                    // SCANNERUTILITYの登録
                    if (this.GetInstalledStatus("WiaScannerUtility") == true)
                    {
                        // The scanner utility path is looked up under the company name "Common"
                        // rather than FCompanyName, so it does not depend on the series company.
                        string cmdPath = this.GetInstalledPath("ScannerUtility", "Common");
                        if (!string.IsNullOrEmpty(cmdPath))
                        {
                            // BEUMDL-57168 海外CSTMは /c オプション付与
                            string rslt = cmdPath;
                            // Only an Oem value of exactly "1" (compared without regard to case)
                            // appends " /c". Any other value, or none, leaves the bare path.
                            if (string.Equals(FConfigFile["Series", "Oem"], "1", StringComparison.OrdinalIgnoreCase)) { rslt += " /c"; }
                            // This entry is written only when WiaScannerUtility reports installed
                            // and its path is non-empty.
                            machineInfoFile[sectionScan, QualeNiaSettingConstants.KEY_SCANNER_UTILITY] = rslt;
                        }
                    }

                    // SCANNERANDCAM
                    OperatingSystem OS = Environment.OSVersion;
                    // The test passes for Windows version 6.1 and later. For example, 6.0 fails,
                    // 6.1 passes and 10.0 passes through Major > 6.
                    if ((OS.Version.Major > 6) || ((OS.Version.Major == 6) && (OS.Version.Minor >= 1)))
                    {
                        // コントロールパネルのフルパスはOSによって異なる。
                        // 32bitは System32 にある
                        // 64bitは SysWOW64 にある
                        // SpecialFolder.System は環境によって選択されてくれるので以下のように書ける
                        string controlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "control.exe");

                        // control.exe with /name opens a Control Panel item by its canonical name,
                        // so the launcher button opens the Windows scanners and cameras page
                        // directly.
                        machineInfoFile[sectionScan, QualeNiaSettingConstants.KEY_SCANNER_AND_CAMERAS] = controlPath + " /name Microsoft.ScannersAndCameras";          
                    }
                    //howtoScanボタンの追加
                    //howtoガイドのパスを取得
                    string helpPath = this.GetInstalledPath("HowToGuide");
                    // The scan help button needs three things: a HowToGuide install path, either
                    // ControlCenter variant installed, and an existing HTML file.
                    if (!string.IsNullOrEmpty(helpPath))
                    {
                        // コントロールセンター起動パスがあれば
                        if (GetInstalledStatus("ControlCenter4.mfp") == true || GetInstalledStatus("ControlCenter4.ds") == true)
                        {
                            // The helper returns null when the language folder or its HTML file is
                            // missing; File.Exists returns false for null, so no key is written in
                            // that case.
                            string HowToScanHtmlFolderPath = this.GetHowToGuideHtmlPath(helpPath, "HowToScan");
                            if (File.Exists(HowToScanHtmlFolderPath))
                            {
                                // The stored value is the path of the first HTML file found, not
                                // the folder, despite the variable name.
                                machineInfoFile[sectionScan, QualeNiaSettingConstants.KEY_HOWTOSCAN] = HowToScanHtmlFolderPath;
                            }
                        }
                    }
                }
                

                // PCFAXTXの場合 
                if (GetInstalledStatus("PcFaxTx") == true)
                {
                    // This literal equals SECTION_PCFAX; both fax-receive blocks below write into
                    // the same section.
                    string sectionFax = "PCFAX";
                    // コントロールセンター起動パスがあれば
                    if (!string.IsNullOrEmpty(controlcenterPath))
                    {                        
                        { machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_CONTROLCENTER_FAX] = controlcenterPath + " /model=\"" + FUiParam.modelIFKey + "\" /OpenTab=0x05"; }
                    }

                    // Faxセットアップツール
                    string setPath = this.GetInstalledPath("PcFaxTx", FCompanyName, "PCFaxTxSetPath");
                    
                    // The setup tool and address book paths come from their own registry values
                    // under PcFaxTx (PCFaxTxSetPath, AddrBookPath), not the default "Path" value.
                    // Each path gets its own fixed arguments.
                    if (!string.IsNullOrEmpty(setPath))
                    {
                        machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_FAXSETUP]=setPath + " PCFAX";
                    }

                    // アドレス帳
                    string addressPath = this.GetInstalledPath("PcFaxTx", FCompanyName, "AddrBookPath");
                    if (!string.IsNullOrEmpty(addressPath))
                    {
                        // For example, an AddrBookPath of C:\ab.exe gives "C:\ab.exe PCFAX TOP".
                        machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_ADDRESSBOOK] = addressPath + " PCFAX TOP";
                    }

                    // howtoPCFAX送信
                    //howtoガイドのパスを取得                
                    string hotoFaxTxPath = this.GetInstalledPath("HowToGuide");
                    // The HowToGuide path is read again here rather than reused from the scan
                    // block, so the fax-send help can appear even when no scanner driver is
                    // installed.
                    if (!string.IsNullOrEmpty(hotoFaxTxPath))
                    {
                        //htmlが用意されているかの確認
                        string HowToFaxTXHtmlFolderPath = this.GetHowToGuideHtmlPath(hotoFaxTxPath, "HowToFaxTX");
                        // The key is written only when HowToFaxTX has an HTML file in the
                        // configured language folder.
                        if (File.Exists(HowToFaxTXHtmlFolderPath))
                        {
                            machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_HOWTOFAXTX] = HowToFaxTXHtmlFolderPath;
                        }
                    }

                    // Fax バージョン情報
                    string faxVersionPath = this.GetInstalledPath("PcFaxTx", FCompanyName, "PCFaxTxVersionPath");
                    // The version entry stores the raw path with no arguments, and only when the
                    // registry value is non-empty.
                    if (!string.IsNullOrEmpty(faxVersionPath))
                    {
                        machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_FAXVERSION] = faxVersionPath;
                    }
                }

                
                //FAX受信
                if (GetInstalledStatus("PcFaxRx") == true)
                {
                    // The mode depends on the device address: with both nodeName and ipAddress
                    // empty, the command gets " LCLView" plus the quoted model key; otherwise it
                    // gets " -NetView".
                    string sectionFax = "PCFAX";
                    // The receive path is not checked for emptiness, so an empty path still
                    // produces an entry that begins with the arguments.
                    string recievePath = this.GetInstalledPath("PCFaxReceive", FCompanyName);
                    //リモートなのかネットワークなのか
                    if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                    {
                        // For example, path C:\rx.exe with key M1 and no address gives: C:\rx.exe
                        // LCLView "M1".
                        machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_RECIEVE] = recievePath + " LCLView \"" + FUiParam.modelIFKey + "\"";
                    }
                    else
                    {
                        machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_RECIEVE] = recievePath + " -NetView \"" + FUiParam.modelIFKey + "\"";
                    }
                }

                //FAX受信(prev2.0)
                if (GetInstalledStatus("PcFaxRx_prev") == true)
                {
                    // This block writes the same KEY_RECIEVE entry as the block above, so when
                    // both PcFaxRx and PcFaxRx_prev report installed, this later value is the one
                    // kept.
                    string sectionFax = "PCFAX";
                    // The path comes from the feature name "PCFaxRx", which differs from the
                    // "PCFaxReceive" name used in the block above.
                    string recievePath = this.GetInstalledPath("PCFaxRx", FCompanyName);
                    //リモートなのかネットワークなのか
                    if (string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                    {
                        // The local form adds a separately quoted "-RM0" argument. For example,
                        // C:\rx.exe with M1 gives: C:\rx.exe LCL "M1" "-RM0".
                        machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_RECIEVE] = recievePath + " LCL \"" + FUiParam.modelIFKey + "\" \"-RM0\""; 

                    }
                    else
                    {
                        // The network form uses "-Net" here, where the other receive block uses
                        // "-NetView".
                        machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_RECIEVE] = recievePath + " -Net \"" + FUiParam.modelIFKey + "\"";
                    }
                    //howtoPCFAX受信
                    //howtoガイドのパスを取得                
                    string hotoFaxRxPath = this.GetInstalledPath("HowToGuide");
                    // Unlike fax send, the receive help page is set up only inside the
                    // PcFaxRx_prev block.
                    if (!string.IsNullOrEmpty(hotoFaxRxPath))
                    {
                        //htmlが用意されているかの確認
                        string HowToFaxRXHtmlFolderPath = this.GetHowToGuideHtmlPath(hotoFaxRxPath, "HowToFaxRX");
                        if (File.Exists(HowToFaxRXHtmlFolderPath))
                        {

                            //モデル名とcommonの文字列はhtm側で処理
                            machineInfoFile[sectionFax, QualeNiaSettingConstants.KEY_HOWTOFAXRX] = HowToFaxRXHtmlFolderPath;
                        }
                    }


                }
                
                //便利ツール
                string sectiontool = QualeNiaSettingConstants.SECTION_TOOL;
                // ステータスモニタの場合 
                if (GetInstalledStatus("StatusMonitor") == true)
                {
                    // The model key is unquoted here, unlike the ControlCenter and fax commands,
                    // so a key with spaces would be split into several arguments.
                    string sPath = this.GetInstalledPath("StatusMonitor");
                    machineInfoFile[sectiontool,QualeNiaSettingConstants.KEY_STATUSMONITOR] = sPath + " " + FUiParam.modelIFKey + " /BRINFOSHOW";
                }

                // ステータスモニターDSの場合
                if (GetInstalledStatus("StatusMonitorDS") == true)
                {
                    // This writes the same key as the StatusMonitor block, so the DS path wins
                    // when both are reported installed.
                    string sPath = this.GetInstalledPath("StatusMonitorDS");
                    machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_STATUSMONITOR] = sPath + " " + FUiParam.modelIFKey + " /BRINFOSHOW";
                }

                // ステータス表示の場合
                if (GetInstalledStatus("StatusIndicator") == true)
                {
                    // StatusIndicator has its own key and does not overwrite the status monitor
                    // entry.
                    string sPath = this.GetInstalledPath("StatusIndicator");                    
                    machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_STATUSINDICATOR] = sPath + " " + FUiParam.modelIFKey + " /BRINFOSHOW";
                }

                // SoftwareUpdateNotificationの場合
                if (GetInstalledStatus("SoftwareUpdateNotification") == true)
                {                    
                    // The update tool entry is the bare install path with no model argument.
                    string sPath = this.GetInstalledPath("SoftwareUpdateNotification");
                    machineInfoFile[sectiontool,QualeNiaSettingConstants.KEY_UPDATE_TOOL] = sPath;
                }
                // リモートセットアップの場合
                if (GetInstalledStatus("RemoteSetup") == true)
                {
                    //パスはセットアップ時
                    //modeは何もなくてもネットワークで、 /LCLの場合ローカル /NETの場合ネットワーク /DIRECTの場合IP指定 
                    string sPath = this.GetInstalledPath("RemoteSetup", "Common");
                    string mode = string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) && string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress) ? "LCL" : "NET";
                    machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_REMOTESETUP] = sPath + " " + mode + " \"" + FUiParam.modelIFKey + "\"";                    
                }
                if (GetInstalledStatus("RemoteSetup_F") == true)
                {
                    // The feature name is built from the series ID of the static
                    // MainViewModel.SelectedParam, not from FUiParam. For example, series ID X1
                    // looks up "RemoteSetup_X1".
                    string tmpstring = "RemoteSetup_" + InstUI.ViewModel.MainViewModel.SelectedParam.GetSeriesID();
                    // If RemoteSetup was also installed, this entry overwrites the one written
                    // just above.
                    string sPath = this.GetInstalledPath(tmpstring);
                    //FM1はコンフィグ情報とrs1とは違うので当てはめうまくできたらいますぐにでもあってしそう
                    machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_REMOTESETUP] = sPath + " /ModelName=\"" + FUiParam.modelIFKey + "\"";
                }

                // EWSの場合 UIが表示対象である場合はURLを、そうでない場合はEWSバナーをインストールした形でローンチャーの設定を行うようにする。
                string EWSflg = FConfigFile[displayfeature, "EWS"];
                // EWS is considered only when the flag in the displayfeature section is non-empty
                // and not "0".
                if (!string.Equals(EWSflg, "0", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(EWSflg)) {
                    // The Interface value is treated as a bit mask; a non-zero result with
                    // enableEWS means the launcher links straight to the device's web page.
                    if ((FUiParam.Interface&(int)UiInfoLib.Interface.enableEWS) != 0) {
                        machineInfoFile[sectiontool, QualeNiaSettingConstants.EWS] = "http://" + (!string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) ? FUiParam.deviceInfo.nodeName : FUiParam.deviceInfo.ipAddress);
                    } else if (GetInstalledStatus("HttpOverUSBDriver") == true) {
                        // The connector path comes from the ConnectToEWSPath value of the
                        // launcher's own registry entry.
                        string sPath = this.GetInstalledPath("QualeNia", FCompanyName, "ConnectToEWSPath");
                        string vID = FConfigFile["Series", "VendorID"];
                        string pID = FConfigFile["Model", "ProductID"];
                        // Substring(4) keeps everything after the first four characters of each
                        // ID. For example, "ABCD1234" becomes "1234" before it is placed after
                        // /Vid= or /Pid=.
                        string tmpVid = vID.Substring(4);
                        string tmpPid = pID.Substring(4);
                        machineInfoFile[sectiontool, QualeNiaSettingConstants.EWS] = sPath + " /Vid=" + tmpVid + " /Pid=" + tmpPid;
                    }
                }

                // ネットワークレポート修復ツール対象の場合
                if (GetInstalledStatus("NetworkRepairTool") == true)
                {
                    // ネットワークレポート修復ツールの処理は何も考えることなくインストール
                    if (!string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName) || !string.IsNullOrEmpty(FUiParam.deviceInfo.ipAddress))
                    {
                        // The repair tool entry needs both an installed feature and a device
                        // address (node name or IP); a local-only device gets no entry.
                        string sPath = this.GetInstalledPath("NetworkRepairTool");                        
                        machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_NETWORKREPAIR] = sPath;
                    }
                }

                // 製品おたすけ隊
                if (GetInstalledStatus("RendatixHelp") == true)
                {
                    string sPath = this.GetInstalledPath("RendatixHelp");
                    // The model key follows /MODEL= unquoted.
                    machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_RENDATIXHELP] = sPath + " /MODEL=" + FUiParam.modelIFKey;
                }
                // アンインストール
                string unpath = this.GetInstalledPath("BrSupportTools", FCompanyName, "UninstPath");
                // The uninstall entry has no install-status check, so it is written every time the
                // launcher folder exists. For example, key M1 and company C give: path
                // /ModelIFKey="M1" /CompanyName="C".
                machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_UNINSTALL] = unpath + " /ModelIFKey=\"" + FUiParam.modelIFKey + "\" /CompanyName=\"" + FCompanyName + "\""; 

                // BSC BrAdminPro
                string bscbradminpro = SetupCommonLib.LinkInfo.GetBrAdminProBscUrl(this.FUiParam);
                // The three TOOL links that follow depend only on LinkInfo returning a non-empty
                // URL; no install status is checked.
                if (!string.IsNullOrEmpty(bscbradminpro))
                {
                    machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_BSC_BRADMIN_PRO] = bscbradminpro;
                }

                // BSC BrAdminLight
                string bscbradminlight = SetupCommonLib.LinkInfo.GetBrAdminLightBscUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(bscbradminlight))
                {
                    machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_BSC_BRADMIN_LIGHT] = bscbradminlight;
                }

                // BSC DDW
                string bscddw = SetupCommonLib.LinkInfo.GetDdwBscUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(bscddw))
                {
                    machineInfoFile[sectiontool, QualeNiaSettingConstants.KEY_BSC_DDW] = bscddw;
                }
                //BOCAgent
                if (FUiParam.bocSupport == 1)
                {
                    // This entry is written only when bocSupport is exactly 1, and the model key
                    // is passed quoted after /Mfinfo=.
                    string bSPath = this.GetInstalledPath("BrSupportTools", FCompanyName, "BrBOCSwitchPath");
                    machineInfoFile[sectiontool, "BrBOCSwitch"] = bSPath + " /Mfinfo=\"" + FUiParam.modelIFKey + "\"";
                }



                // The PHOTO section is filled only when PrintType is "1", the printer driver and
                // the ControlCenter4.mfp variant are installed, and a ControlCenter path was found
                // above.
                string printtype = FConfigFile["Series", "PrintType"];
                if (string.Equals(printtype, "1", StringComparison.OrdinalIgnoreCase))
                {
                    if (GetInstalledStatus("PrinterDriver") == true)
                    {
                        if (GetInstalledStatus("ControlCenter4.mfp") ==true)
                        {
                            string sectionPhoto = QualeNiaSettingConstants.SECTION_PHOTO;
                            
                            if (!string.IsNullOrEmpty(controlcenterPath))
                            {
                                // controlcenterPath may still be the ".ds" path if both variants
                                // were reported installed, because the earlier ".ds" check
                                // overwrites it.
                                machineInfoFile[sectionPhoto, QualeNiaSettingConstants.KEY_CONTROLCENTER_PHOTO] = controlcenterPath + " /model=\"" + FUiParam.modelIFKey + "\" /OpenTab=0x03";
                            }
                        }                        
                    }
                }

                //おもにセクション
                string sectionMore = QualeNiaSettingConstants.SECTION_MORE;

                // The WebConnect value is a format template. In Format, {0} is the two-letter
                // region code, {1} is the current UI culture's two-letter language and {2} is
                // BscModel. For example, a template "x/{0}/{1}/{2}" with US, en and M gives
                // "x/US/en/M". If the region lookup is empty, no key is written.
                string webConnectUrl = SetupCommonLib.LinkInfo.GetWebConnectUrl(FUiParam);
                
                if (!string.IsNullOrEmpty(webConnectUrl))
                {
                    string bscModel = FConfigFile["Model", "BscModel"];                    
                    string geo2 = GeoInfoService.GetGeoInfo_ISO2();
                    if (!string.IsNullOrEmpty(geo2))
                    {
                        string convUrl = string.Format(webConnectUrl, geo2, System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName, bscModel);                        
                        machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_WEBCONNECT] = convUrl;                        
                    }
                }

                // PhotoCaptureCenter の場合はホームフォルダを登録する
                
                if (string.Equals(FConfigFile["Model", "Media"], "1", StringComparison.OrdinalIgnoreCase))
                {
                    // nodeName is preferred over ipAddress; the entry is written only when at
                    // least one of them is set and the model config's Media value is "1".
                    string nodeName = string.Empty;
                    if (!string.IsNullOrEmpty(FUiParam.deviceInfo.nodeName))
                    {
                        nodeName = FUiParam.deviceInfo.nodeName;
                    }
                    else
                    {
                        nodeName = FUiParam.deviceInfo.ipAddress;
                    }
                    if (!string.IsNullOrEmpty(nodeName))
                    {                        
                        string convUrl = "explorer.exe ftp://" + nodeName;
                        machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_PHOTOCAPTURECENTER] = convUrl;
                    }
                }

                // Creativecenter(utilitiesはEN固定)
                string ccUrl = SetupCommonLib.LinkInfo.GetCreativeCenterUrl(this.FUiParam, InstUI.SoftwareInstallLibrary.WebTracking.AppParam.WIN_UTILITIES);
                // The CreativeCenter template is requested with the WIN_UTILITIES category and
                // then filled with a fixed "rendatix-utilities" value, the escaped model name and
                // the serial number.
                if (!string.IsNullOrEmpty(ccUrl))
                {
                    string modelNameEncoded;
                    try
                    {
                        // EscapeDataString percent-encodes the name, so "ABC 100" becomes
                        // "ABC%20100". Any exception, including one from a null name, falls back
                        // to an empty string so the link is still written.
                        modelNameEncoded = Uri.EscapeDataString(FUiParam.deviceInfo.modelName);
                    }
                    catch (Exception) {
                        modelNameEncoded = string.Empty;
                    }

                    string convUrl = string.Format(ccUrl, "rendatix-utilities", modelNameEncoded, FUiParam.deviceInfo.serialNumber);
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_CREATIVECENTER] = convUrl;
                }                

                // 製品Campaign
                string specialSiteUrl = SetupCommonLib.LinkInfo.GetSpecialSiteUrl(this.FUiParam);
                // The next four MORE links follow one pattern: the LinkInfo result is stored
                // unchanged when non-empty.
                if (!string.IsNullOrEmpty(specialSiteUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_SPECIALSITE] = specialSiteUrl;
                }

                // 関連製品のご案内
                string OmniJoinUrl = SetupCommonLib.LinkInfo.GetOmnijoinUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(OmniJoinUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_OMNIJOIN] = OmniJoinUrl;
                }

                // Online
                string RendatixOnlineUrl = SetupCommonLib.LinkInfo.GetRendatixOnlineUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(RendatixOnlineUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_RENDATIXONLINE] = RendatixOnlineUrl;
                }

                // Apps
                string AppsLinkUrl = SetupCommonLib.LinkInfo.GetRendatixAppsUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(AppsLinkUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_RENDATIXAPPS] = AppsLinkUrl;
                }  

                // ソフトウェア ダウンロード
                string downloadLink = SetupCommonLib.LinkInfo.GetPCSoftDownloadUrl(this.FUiParam);
                // In the download template, {0} is BscModel and {1} is the current UI culture's
                // two-letter language. The order is reversed from the WebConnect template, which
                // starts with the region code.
                if (!string.IsNullOrEmpty(downloadLink))
                {
                    string bscModel = FConfigFile["Model", "BscModel"];
                    string convUrl = string.Format(downloadLink, bscModel, System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);                    
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_DOWNLOADLINK] = convUrl;
                }

                // モバイルセットアップ 
                if (string.Equals(FConfigFile["Model", "MobileSetup"], "1", StringComparison.OrdinalIgnoreCase))
                {
                    // This entry is not a URL but a "/Series=" argument, and it is written only
                    // when MobileSetup is "1" and a series ID is returned.
                    string msSeriesID = FUiParam.GetMobileSetupSeriesID();
                    if (!string.IsNullOrEmpty(msSeriesID))
                    {
                        machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_MOBILESETUP] = "/Series=" + msSeriesID;
                    }
                }
                
                // PaperPort14
                if (OptionalSoftwareLibrary.ViewerSoftware.IsSpecPaperPort14(this.FUiParam))
                {
                    // This link and the next one are gated by a ViewerSoftware spec check before
                    // the URL lookup. The remaining BSC links rely only on a non-empty URL.
                    string url = SetupCommonLib.LinkInfo.GetPaperPort14BscUrl(this.FUiParam);
                    if (!string.IsNullOrEmpty(url))
                    {
                        machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_PAPERPORT14] = url;
                    }
                }

                // PageManager
                if (OptionalSoftwareLibrary.ViewerSoftware.IsSpecPageManager9(this.FUiParam))
                {
                    string url = SetupCommonLib.LinkInfo.GetPageManager9BscUrl(this.FUiParam);
                    if (!string.IsNullOrEmpty(url))
                    {
                        machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_PAGEMANAGER9] = url;
                    }
                }

                // HomePage Print 2
                string homepageprintUrl = SetupCommonLib.LinkInfo.GetHomepagePrint2BscUrl(this.FUiParam);
                // Each of the following MORE entries stores the URL from its own LinkInfo getter
                // unchanged, and skips the key when that getter returns empty.
                if (!string.IsNullOrEmpty(homepageprintUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_HOMEPAGEPRINT2] = homepageprintUrl;
                }

                // Batch Scan Utility
                string batchscanUrl = SetupCommonLib.LinkInfo.GetBSandWbBscUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(batchscanUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_BSANCWB] = batchscanUrl;
                }

                // ImageAssistant Plus
                string assistantplusUrl = SetupCommonLib.LinkInfo.GetImageFolioBscUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(assistantplusUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_IMAGEFOLIO] = assistantplusUrl;
                }

                // ISIS Driver
                string isisdriverUrl = SetupCommonLib.LinkInfo.GetIsisDriverBscUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(isisdriverUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_ISISDRIVER] = isisdriverUrl;
                }

                // BizCard6
                string bizcardUrl = SetupCommonLib.LinkInfo.GetBizCard6BscUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(bizcardUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_BIZCARD6] = bizcardUrl;
                }

                // FineReader 11
                string fineReader11Url = SetupCommonLib.LinkInfo.GetFineReaderProUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(fineReader11Url))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_FINEREADER11PRO] = fineReader11Url;
                }

                // FineReader 12
                string fineReader12Url = SetupCommonLib.LinkInfo.GetFineReaderSprintUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(fineReader12Url))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_FINEREADER12SPRINT] = fineReader12Url;
                }

                // PDF Transformer
                string pdfTransformerUrl = SetupCommonLib.LinkInfo.GetPDFTransformerUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(pdfTransformerUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_PDFTRANSFORMER] = pdfTransformerUrl;
                }

                // YM FilingEntry 4
                string YmFilingEntry4Url = SetupCommonLib.LinkInfo.GetYMFilingEntryUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(YmFilingEntry4Url))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_YMFILINGENTRY4] = YmFilingEntry4Url;
                }

                // PowerPDF
                string PowerPDFUrl = SetupCommonLib.LinkInfo.GetPowerPDFUrl(this.FUiParam);
                if (!string.IsNullOrEmpty(PowerPDFUrl))
                {
                    machineInfoFile[sectionMore, QualeNiaSettingConstants.KEY_BSC_POWERPDF] = PowerPDFUrl;
                }

                //ユーザーズガイド
                string sectionSupport = QualeNiaSettingConstants.SECTION_SUPPORT;
                
                // UserGuide
                string sSupportUrl = SetupCommonLib.LinkInfo.GetUserGuideOnLauncherUrl(this.FUiParam);
                // The user guide link is the launcher-specific URL from LinkInfo, separate from
                // the local reference guide that follows.
                if (!string.IsNullOrEmpty(sSupportUrl))
                {
                    machineInfoFile[sectionSupport, QualeNiaSettingConstants.KEY_USERSGUIDE] = sSupportUrl;
                }

                // リファランスガイド
                if (this.FUiParam.featureSelected.Contains("UserGuide"))
                {
                    // The folder searched is Program
                    // Files\<Company>\UserGuide\<SeriesID>\<language name>, and only files whose
                    // names start with "top." match. The first match is stored as the reference
                    // guide.
                    string[] reGuideHtml = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), FConfigFile["Series", "Company"], "UserGuide", FConfigFile["Series", "SeriesID"], FUiParam.GetUserGuideLangName()), "top.*");
                    machineInfoFile[sectionSupport, QualeNiaSettingConstants.KEY_REFERENCEGUIDE] = reGuideHtml[0];
                }

                //オンラインFAQ
                string ConvFAQUrl = FConfigFile["Url", "SolutionCenterUrl"];
                // The FAQ link is written only when the RendatixHelp flag for this feature set is
                // exactly "0". The template gets {0} = BscModel, {1} = BscLang and {2} = "FAQ".
                if (!string.IsNullOrEmpty(ConvFAQUrl) && string.Equals(FConfigFile[displayfeature, "RendatixHelp"], "0", StringComparison.OrdinalIgnoreCase))
                {                    
                    ConvFAQUrl = string.Format(ConvFAQUrl, FConfigFile["Model", "BscModel"], FConfigFile["Lang", "BscLang"], "FAQ");
                    machineInfoFile[sectionSupport, QualeNiaSettingConstants.KEY_ONLINEFAQ] = ConvFAQUrl;                    
                }

                // The same WIN_UTILITIES category used for CreativeCenter is passed here, so both
                // links carry the same category.
                string categoryId = InstUI.SoftwareInstallLibrary.WebTracking.AppParam.WIN_UTILITIES;
                string onLineRegUrl = SetupCommonLib.LinkInfo.GetOnlineRegistrationUrl(this.FUiParam, categoryId);
                if (!string.IsNullOrEmpty(onLineRegUrl))
                {
                    machineInfoFile[sectionSupport, QualeNiaSettingConstants.KEY_ONLINEREGISTRATION] = onLineRegUrl;
                }

                //純正品案内リンク（消耗品）
                string sectionSupply = QualeNiaSettingConstants.SECTION_SUPPLY;
                // The genuine supplies link needs both a GenuineUrl template and a three-letter
                // region code; if either is empty, the SUPPLY section gets no key.
                string sUrl = FConfigFile["Url", "GenuineUrl"];
                if (!string.IsNullOrEmpty(sUrl))
                {
                    //純正物リンク
                    string shortKeyNoLocalized = FConfigFile["Model", "ModelName"];
                    if(shortKeyNoLocalized.IndexOf(" ", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        // The model name is cut at its first space. For example, "ABC-100 series"
                        // becomes "ABC-100", while a name without spaces is used whole.
                        shortKeyNoLocalized = shortKeyNoLocalized.Substring(0, shortKeyNoLocalized.IndexOf(" ", StringComparison.OrdinalIgnoreCase));
                    }                    
                    
                    string geo3 = GeoInfoService.GetGeoInfo_ISO3();
                    if (!string.IsNullOrEmpty(geo3))
                    {
                        // ThreeLetterWindowsLanguageName gives Windows codes such as "ENU" for
                        // en-US. In the template, {0} is the short model name, {1} the region and
                        // {2} this language code.
                        string lang = System.Globalization.CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName;
                        string genuineLink = string.Format(sUrl, shortKeyNoLocalized, geo3, lang);
                        // Tracking parameters are added by LinkInfo after formatting, using the
                        // WIN_UTILITIES category and the fixed "prod" and "ser" arguments.
                        genuineLink = SetupCommonLib.LinkInfo.WebTrackingParam(genuineLink, InstUI.SoftwareInstallLibrary.WebTracking.AppParam.WIN_UTILITIES, "prod", "ser");
                        machineInfoFile[sectionSupply, QualeNiaSettingConstants.KEY_GENUINELINK] = genuineLink;
                    }
                }
            }            
        }

        /// <summary>インストールしてるかどうか
        /// </summary>
        /// <param name="featureName">機能名</param>
        /// <returns>インストールしてるかどうか</returns>
        private bool GetInstalledStatus(string featureName)
        {            
            // A new registry reader is created on every call, so each check reads the current
            // registry state.
            InstalledInformationRegistry installReg = new InstalledInformationRegistry();
            // Only a status of exactly 1 counts as installed; any other returned value gives
            // false. The lookup is keyed by feature name, model key and the cached company name.
            if (installReg.GetFeatureInstalledStatus(featureName, FUiParam.modelIFKey, this.FCompanyName) != 1)
            {                
                return false;                
            }
            return true;
        }        

        /// <summary>インストール先を取得
        /// </summary>
        /// <param name="featureName">機能名</param>
        /// <returns>インストール先</returns>
        private string GetInstalledPath(string featureName)
        {
            // This overload uses the cached company name and the default "Path" value name.
            return GetInstalledPath(featureName, FCompanyName, "Path");
        }
        /// <summary>インストール先を取得
        /// </summary>
        /// <param name="featureName">機能名</param>
        /// <param name="companyName">会社名</param>
        /// <returns>インストール先</returns>
        private string GetInstalledPath(string featureName, string companyName)
        {
            // This overload allows a different company, as with "Common" for ScannerUtility and
            // RemoteSetup, and still reads the "Path" value.
            return GetInstalledPath(featureName, companyName, "Path");
        }
        /// <summary>インストール先を取得
        /// </summary>
        /// <param name="featureName">機能名</param>
        /// <param name="companyName">会社名</param>
        /// <param name="regName">レジストリ名</param>
        /// <returns>インストール先</returns>
        private string GetInstalledPath(string featureName,string companyName, string regName)
        {
            InstalledInformationRegistry installReg = new InstalledInformationRegistry();
            // The registry call takes the company first and the feature second, the reverse of
            // this method's parameter order.
            return installReg.GetFeatureInstalledPath(companyName, featureName,regName);
        }

        /// <summary>howtoガイドのhtmlファイルへのパス
        /// </summary>
        /// <param name="folderPath">howtoガイドフォルダパス</param>
        /// <param name="featureKey">使用するhtml名</param>
        /// <returns>howtoガイドのhtmlファイルへのパス</returns>
        private string GetHowToGuideHtmlPath(string folderPath,string featureKey)
        {            
            // null is the "not found" result; callers rely on File.Exists returning false for it.
            string htmlFolderPath = null;
            // The folder is folderPath\featureKey\LangName. For example, C:\guide with HowToScan
            // and language en gives C:\guide\HowToScan\en.
            string htmlFilePath = Path.Combine(folderPath, featureKey, FConfigFile["Lang", "LangName"]);            
            if (Directory.Exists(htmlFilePath))
            {
                // Only the folder itself is searched, not its subfolders.
                string[] htmlfiles = Directory.GetFiles(htmlFilePath, "*.html", SearchOption.TopDirectoryOnly);
                if (htmlfiles.Length >= 1)
                {
                    // GetFiles returns names that already start with htmlFilePath. When that path
                    // is rooted, Path.Combine returns the rooted second argument, so the result is
                    // the first listed file's path.
                    htmlFolderPath = Path.Combine(htmlFilePath, htmlfiles[0]);
                }
            }
            // With two or more HTML files, only the first one returned by GetFiles is used.
            return htmlFolderPath;
        }        
    }
}
