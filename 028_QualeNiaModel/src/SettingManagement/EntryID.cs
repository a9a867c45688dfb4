namespace QualeNia.Model.SettingManagement
{
    /// <summary>EntryのIDの一覧を保持する</summary>
    public class EntryID
    {
        /// <summary>アンインストールするEntryを表示するためのID</summary>
        public static readonly string UNINSTALL = "UNINSTALL";

        /// <summary>公式サイトへ飛ばすEntryを一意で表すためのID</summary>
        public static readonly string WEBCONNECT = "WEBCONNECT";

        /// <summary>クリエイティブにある素敵なモノEntryを一意で表すためのID</summary>
        public static readonly string CREATIVECENTER = "CREATIVECENTER";

        /// <summary>マイ*mコンテンツEntryを一意で表すためのID</summary>
        public static readonly string MYMIOURL = "MYMIOURL";

        /// <summary>スペシャルサイトEntryを一意で表すためのID</summary>
        public static readonly string SPECIALSITEURL = "SPECIALSITEURL";

        /// <summary>Omni Jo!nのEntryを一意で表すためのID</summary>
        public static readonly string OMNIJOIN = "OMNIJOIN";

        /// <summary>RendatixOnlineEntryを一意で表すためのID</summary>
        public static readonly string RENDATIXONLINE = "RENDATIXONLINE";

        /// <summary>ユーザーズガイドEntryを一意で表すためのID</summary>
        public static readonly string USERSGUIDE = "USERSGUIDE";

        /// <summary>オンラインユーザー登録Entryを一意で表すためのID</summary>
        public static readonly string ONLINEREGISTRATION = "ONLINEREGISTRATION";

        /// <summary>正規品確認EntryかMobileSetUpEntryを一意で表すためのID</summary>			
        public static readonly string GENUINELINK = "GENUINELINK";

        /// <summary>オンラインFAQEntryを一意で表すためのID</summary>
        public static readonly string ONLINEFAQ = "ONLINEFAQ";

        /// <summary>FineReader11ProEntryを一意で表すためのID</summary>
        public static readonly string BSC_FINEREADER11PRO = "BSC_FINEREADER11PRO";

        /// <summary>FineReader12SprintEntryを一意で表すためのID</summary>
        public static readonly string BSC_FINEREADER12SPRINT = "BSC_FINEREADER12SPRINT";

        /// <summary>PDFTransformerEntryを一意で表すためのID</summary>
        public static readonly string BSC_PDFTRANSFORMER = "BSC_PDFTRANSFORMER";

        /// <summary>OmniPrintEntryを一意で表すためのID</summary>
        public static readonly string APPSLINK = "APPSLINK";

        /// <summary>BRAdminLightEntryを一意で表すためのID</summary>
        public static readonly string BSC_BRADMINLIGHT = "BSC_BRADMINLIGHT";

        /// <summary>BRAdminProEntryを一意で表すためのID</summary>
        public static readonly string BSC_BRADMINPRO = "BSC_BRADMINPRO";

        /// <summary>DDWEntryを一意で表すためのID</summary>
        public static readonly string BSC_DDW = "BSC_DDW";

        /// <summary>PaperPort14Entryを一意で表すためのID</summary>
        public static readonly string BSC_PAPERPORT14 = "BSC_PAPERPORT14";

        /// <summary>PageManager9Entryを一意で表すためのID</summary>
        public static readonly string BSC_PAGEMANAGER9 = "BSC_PAGEMANAGER9";

        /// <summary>HomePagePrint2Entryを一意で表すためのID</summary>
        public static readonly string BSC_HOMEPAGEPRINT2 = "BSC_HOMEPAGEPRINT2";

        /// <summary>BSandWBEntryを一意で表すためのID</summary>
        public static readonly string BSC_BSANDWB = "BSC_BSANDWB";

        /// <summary>ImageFolioEntryを一意で表すためのID</summary>
        public static readonly string BSC_IMAGEFOLIO = "BSC_IMAGEFOLIO";

        /// <summary>ISISDriverEntryを一意で表すためのID</summary>
        public static readonly string BSC_ISISDRIVER = "BSC_ISISDRIVER";

        /// <summary>BizCard6Entryを一意で表すためのID</summary>
        public static readonly string BSC_BIZCARD6 = "BSC_BIZCARD6";

        /// <summary>YMFilingEntry4Entryを一意で表すためのID</summary>
        public static readonly string BSC_YMFILINGENTRY4 = "BSC_YMFILINGENTRY4";

        /// <summary>PowerPDFEntryを一意で表すためのID</summary>
        public static readonly string BSC_POWERPDF = "BSC_POWERPDF";

        /// <summary>スキャナ・カメラEntryを一意で表すためのID</summary>
        public static readonly string SCANNERANDCAMERAS = "SCANNERANDCAMERAS";

        /// <summary>iPrint&Scanの設定リンクを一意で表すためのID</summary>
        public static readonly string IPSLINK = "IPSLINK";

        /// <summary>「基本設定」または「詳細設定」Entryを一意で表すためのID</summary>
        public static readonly string REFERENCEGUIDE = "REFERENCEGUIDE";

        /// <summary>ウェブベース管理Entryを一意で表すためのID</summary>
        public static readonly string EWS = "EWS";

        /// <summary>
        /// 「iPrint&Scan」EntryのIDの値を保持します。
        /// </summary>
        public static readonly string OPEN_MOBILE_LINK = "MOBILESETUP";

        /// <summary>
        /// 「無線LANセットアップ」EntryのIDの値を保持します。
        /// </summary>
        public static readonly string DOWNLOAD_LINK = "DOWNLOADLINK";
    }
}
