namespace SoftwareInstallLib
{
    /// <summary>
    /// 機能名称定義
    /// </summary>
    public static class FeatureName
    {
        /// <summary>
        /// プリンタドライバ
        /// </summary>
        public const string PRINTER_DRIVER = "PrinterDriver";

        /// <summary>
        /// スキャナドライバ
        /// </summary>
        public const string SCANNER_DRIVER = "ScannerDriver";

        /// <summary>
        /// スキャナドライバ
        /// </summary>
        public const string SCANNER_DRIVER_64 = "ScannerDriver64";

        /// <summary>
        /// ポートドライバ
        /// </summary>
        public const string PORT_DRIVER = "PortDriver";

        /// <summary>
        /// IPPoverUSBドライバ
        /// </summary>
        public const string IPPOVERUSB_DRIVER = "IPPoverUSBDriver";

        /// <summary>
        /// PJLドライバ
        /// </summary>
        public const string PJL_DRIVER = "PjlDriver";

        /// <summary>
        /// WFドライバ
        /// </summary>
        public const string WF_DRIVER = "WFDriver";

        /// <summary>
        /// PSドライバ
        /// </summary>
        public const string PS_DRIVER = "PsDriver";

        /// <summary>
        /// PSドライバ
        /// </summary>
        public const string PS_DRIVER_JPN = "PsDriverJpn";

        /// <summary>
        /// PCFAXドライバ
        /// </summary>
        public const string PCFAX_DRIVER = "PCFaxDriver";

        /// <summary>
        /// ストアドライバ
        /// </summary>
        public const string STORE_DRIVER = "StoreDriver";

        /// <summary>
        /// HttpOverUSBドライバ
        /// </summary>
        public const string HTTPOVERUSB_DRIVER = "HttpOverUSBDriver";

        /// <summary>
        /// ControlCenter4
        /// </summary>
        public const string CONTROLCENTER4_MFP = "ControlCenter4.mfp";

        /// <summary>
        /// ControlCenter4
        /// </summary>
        public const string CONTROLCENTER4_DS = "ControlCenter4.ds";

        /// <summary>
        /// StatusMonitor
        /// </summary>
        public const string STATUSMONITOR = "StatusMonitor";

        /// <summary>
        /// StatusMonitor
        /// </summary>
        public const string STATUSMONITOR_DS = "StatusMonitorDS";

        /// <summary>
        /// RemoteSetup
        /// </summary>
        public const string REMOTESETUP = "RemoteSetup";

        /// <summary>
        /// RemoteSetup
        /// </summary>
        public const string REMOTESETUP_FIT = "RemoteSetup_F";

        /// <summary>
        /// PCFAXRX
        /// </summary>
        public const string PCFAXRX = "PcFaxRx";

        /// <summary>
        /// PCFAXTX
        /// </summary>
        public const string PCFAXTX = "PcFaxTx";

        /// <summary>
        /// 状態インジケータ
        /// </summary>
        public const string STATUS_INDICATOR = "StatusIndicator";

        /// <summary>
        /// USB切り替えツール
        /// </summary>
        public const string USB_REPAIR_TOOL = "UsbRepairTool";

        /// <summary>
        /// 無線LAN通信診断修復ツール
        /// </summary>
        public const string NETWORK_REPAIR_TOOL = "NetworkRepairTool";

        /// <summary>
        /// QualeNia
        /// </summary>
        public const string QUALENIA = "QualeNia";

        /// <summary>
        /// EvvaVelRx
        /// </summary>
        public const string BRLOGRX = "EvvaVelRx";

        /// <summary>
        /// WIAスキャナユーティリティ
        /// </summary>
        public const string WIA_SCANNER_UTILITY = "WiaScannerUtility";

        /// <summary>
        /// デバイスの自動取得
        /// </summary>
        public const string DEVICE_DETECT = "DeviceDetect";

        /// <summary>
        /// サポートツール
        /// </summary>
        public const string BRSUPPORT_TOOLS = "BrSupportTools";

        /// <summary>
        /// 困った時のガイド
        /// </summary>
        public const string HOWTOGUIDE = "HowToGuide";

        /// <summary>
        /// OmniOCR.SDK
        /// </summary>
        public const string OMNIOCR_SDK = "OmniOCR.SDK";

        /// <summary>
        /// ソフトウェアアップデート通知
        /// </summary>
        public const string SOFTWARE_UPDATE_TOOL = "SoftwareUpdateNotification";

        /// <summary>
        /// PCFAXRX_PREVIOUS_VER
        /// </summary>
        public const string PCFAXRX_PREVIOUS_VER = "PcFaxRx_prev";

        /// <summary>
        /// iPrint&amp;Scan（ショートカットあり）
        /// </summary>
        public const string IPRINT_AND_SCAN_WITH_SC = "iPrint&Scan";

        /// <summary>
        /// iPrint&amp;Scan（ショートカットなし）
        /// </summary>
        public const string IPRINT_AND_SCAN_WITHOUT_SC = "iPrint&ScanWithoutShortCut";

        /// <summary>
        /// PageManager ULweb
        /// </summary>
        public const string PAGEMANAGER_UL = "PMUL";

        /// <summary>
        /// ヘルプ
        /// </summary>
        public const string RENDATIX_HELP = "RendatixHelp";

        /// <summary>
        /// CD-Labaler
        /// </summary>
        public const string CD_LABELER = "CDLabeler";

        /// <summary>
        /// VCランタイム
        /// </summary>
        public const string VC_RUNTIME = "VCRuntime";

        /// <summary>
        /// ユーザーズガイド
        /// </summary>
        public const string USERGUIDE = "UserGuide";

        /// <summary>
        /// 初期設定用ユーザーズガイド
        /// </summary>
        public const string INFOSETTINGS = "InfoSettings";
    }
}
