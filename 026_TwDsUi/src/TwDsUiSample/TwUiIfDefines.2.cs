/*
 * Defines the shared vocabulary for messages between a TWAIN driver, a DsUi process and a preview
 * process. It holds integer command IDs, error and information codes, language and rotation codes,
 * a fixed table of standard paper sizes, and the structs and enums that carry each command's data.
 * Apart from two small constructors, nothing here runs logic; it is all constants, static tables
 * and type declarations nested in one static class. Fixed-size arrays and strings are declared
 * with MarshalAs so that each struct marshals to a block of fixed size. Size constants, enum
 * sentinels and table order are tied together, so changing one shifts native layouts or table
 * indexing elsewhere here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TwDsUiSample
{
    /// <summary>
    /// Static container for everything below. Nested types can use the constants unqualified, which
    /// is why attribute arguments such as MappingId(BRLANG_SCH) and SizeConst = MAX_PATH compile;
    /// outside code writes TwUiIfDefines.X. Command IDs below 0x00010000 are grouped by low bits:
    /// 0x00N for dialogs, 0x1NN for the progress bar, 0x2NN for message boxes. IDs from 0x00010001
    /// reuse that grouping, and DSUI_CMD_COMMAND_PROC_END (0x00011000) is above them all. Scanner
    /// command versions put 1 in the high byte, e.g. (1 &lt;&lt; 8) + 12 = 268. PresetMap uses the
    /// default case-sensitive string comparer, so "photo" does not find "Photo".
    /// </summary>
    public static class TwUiIfDefines
    {
        #region Command IDの定義
        /// <summary>
        /// コマンド定義
        /// </summary>
        /// <remarks>
        /// TWAINドライバーからDsUiプロセスに対する送信（TYPE_UITODS）のコマンド定義
        /// </remarks>
        /// <remarks>
        /// メインダイアログ起動要求。ドライバーまたはDsUiダイアログ単独起動プロセスからDsUiプロセスに送信される。
        /// パラメータ TWDSUI_SHOWMAINDIALOG_PARAM
        /// </remarks>
        public const int DSUI_CMD_SHOWMAINDIALOG = 0x00000001;
        /// <remarks>
        /// プロセス終了要求。ドライバーからDsUiプロセスに対する送信
        /// パラメータ TWDSUI_UITODS_PARAM
        /// </remarks>
        public const int DSUI_CMD_ENDPROCESS = 0x00000002;
        /// <remarks>
        /// プレビュー表示要求。DsUiプロセスからプレビュープロセスに対する送信
        /// パラメータ TWDSUI_SHOWPREVIEWIMAGE_PARAM
        /// </remarks>
        public const int DSUI_CMD_SHOWPREVIEWIMAGE = 0x00000003;
        /// <remarks>
        /// メインダイアログの有効を解除
        /// TWDSUI_UITODS_PARAM
        /// </remarks>
        public const int DSUI_CMD_DISABLEMAINDIALOG = 0x00000004;
        /// <remarks>
        /// メインダイアログの有効を設定
        /// TWDSUI_UITODS_PARAM
        /// </remarks>
        public const int DSUI_CMD_ENABLEMAINDIALOG = 0x00000005;
        /// <remarks>
        /// プログレスバー表示要求。ドライバーまたはDsUiダイアログ単独起動プロセスからDsUiプロセスに送信される。
        /// パラメータ TWDSUI_SHOWPROGRESSBAR_PARAM
        /// </remarks>
        public const int DSUI_CMD_SHOWPROGRESSBAR = 0x00000101;
        /// <remarks>
        /// プログレスバー更新要求。ドライバーからDsUiプロセスに送信される。
        /// パラメータ TWDSUI_UPDATEPROGRESSBAR_PARAM
        /// </remarks>
        public const int DSUI_CMD_UPDATEPROGRESSBAR = 0x00000102;
        /// <remarks>
        /// プログレスバー消去要求。ドライバーからDsUiプロセスに送信される。
        /// パラメータ TWDSUI_UITODS_PARAM
        /// </remarks>
        public const int DSUI_CMD_CLOSEPROGRESSBAR = 0x00000103;
        /// <remarks>
        /// メッセージボックス表示要求。ドライバーまたはDsUiダイアログ単独起動プロセスからDsUiプロセスに送信される。
        /// パラメータ TWDSUI_SHOWMESSAGEBOX_PARAM
        /// </remarks>
        public const int DSUI_CMD_SHOWMESSAGEBOX = 0x00000201;
        /// <remarks>
        /// スキャン修了状態表示要求。ドライバーまたはDsUiダイアログ単独起動プロセスからDsUiプロセスに送信される。
        /// パラメータ TWDSUI_SHOWSCANRESULTINFO_PARAM
        /// </remarks>
        public const int DSUI_CMD_SHOWSCANRESULT = 0x00000202;
        /// <remarks>
        /// メッセージボックス消去要求。ドライバーからDsUiプロセスに送信される。
        /// パラメータ TWDSUI_UITODS_PARAM
        /// </remarks>
        public const int DSUI_CMD_CLOSEMESSAGEBOX = 0x00000203;
        /// <remarks>
        /// 継続スキャン待ちダイアログ（カウントダウン付き）を表示
        /// TWDSUI_SHOWAUTOCONTINUOUS_PARAM
        /// </remarks>
        public const int DSUI_CMD_SHOWAUTOCONTINUOUS = 0x00000204;
        /// <remarks>
        /// 継続スキャン待ちダイアログのカウントを更新
        /// TWDSUI_UPDATEAUTOCONTINUOUS_PARAM
        /// </remarks>
        public const int DSUI_CMD_UPDATEAUTOCONTINUOUS = 0x00000205;
        /// <remarks>
        /// TWAINドライバーからDsUiプロセスに対する送信（TYPE_DSTOUI）のコマンド定義
        /// </remarks>
        /// <remarks>
        /// スキャンスタートを通知。
        /// パラメータ TWDSUI_SCANSTARTPRESSED_PARAM
        /// </remarks>
        public const int DSUI_CMD_SCANSTARTPRESSED = 0x00010001;
        /// <remarks>
        /// プレスキャン開始を通知。
        /// パラメータ TWDSUI_PRESCANSTARTPRESSED_PARAM
        /// </remarks>
        public const int DSUI_CMD_PRESCANSTARTPRESSED = 0x00010002;
        /// <remarks>
        /// メインダイアログをOK ボタンで終了したことを通知。
        /// </remarks>
        public const int DSUI_CMD_MAINDIALOGOKPRESSED = 0x00010003;
        /// <remarks>
        /// メインダイアログをCloseボタンで終了したことを通知。
        /// </remarks>
        public const int DSUI_CMD_MAINDIALOGCLOSEPRESSED = 0x00010004;
        /// <remarks>
        /// スキャン中断キー押下。
        /// 出荷時設定ではストップキー
        /// パラメータ TWDSUI_UITODS_PARAM
        /// </remarks>
        public const int DSUI_CMD_PROGRESSBARCANCELPRESSED = 0x00010101;
        /// <remarks>
        /// スキャン終了通知。
        /// パラメータ TWDSUI_MESSAGEBOXCLOSED_PARAM
        /// </remarks>
        public const int DSUI_CMD_MESSAGEBOXCLOSED = 0x00010201;
        /// <remarks>
        /// ドライバー、DS UIプロセス内各違反対応用
        /// </remarks>
        public const int DSUI_CMD_COMMAND_PROC_END = 0x00011000;
        #endregion

        #region コマンド バージョン定義
        /// <summary>
        /// Scanner commandバージョン定義
        /// </summary>
        /// <remarks>
        /// DL用Scanner commandバージョン
        /// </remarks>
        public const int SCANNER_COMMAND_VERSION_DL = ((1 << 8) + 1);
        /// <remarks>
        /// ADS-2xxx,ADS-3xxx用Scanner commandバージョン
        /// </remarks>
        public const int SCANNER_COMMAND_VERSION_ADS2 = ((1 << 8) + 2);
        /// <remarks>
        /// ECL（ヨーロッパ）用Scanner commandバージョン
        /// </remarks>
        public const int SCANNER_COMMAND_VERSION_ECL = ((1 << 8) + 10);
        /// <remarks>
        /// Corsairシリーズ用のScanner Commandバージョン
        /// </remarks>
        public const int SCANNER_COMMAND_VERSION_CDS2 = ((1 << 8) + 11);
        /// <remarks>
        /// MDS-3xxx用のScanner Commandバージョン
        /// </remarks>
        public const int SCANNER_COMMAND_VERSION_MDS3 = ((1 << 8) + 12);
        #endregion

        #region Structure
        /// <summary>
        /// Element count of TWDSUI_SCANNER_CAPABILITIES.resolutionList. The managed array must be
        /// created with exactly 11 entries or marshaling rejects it, and changing this value
        /// changes the native struct size the other process expects.
        /// </summary>
        public const int TWDSUI_RESOLUTIONMAXNUM = 11;
        /// <summary>
        /// Element count of TWDSUI_SCANNER_PRESET_ARRAY.param, so up to 10 preset sets travel in
        /// one message, separate from the 64-slot arrays sized by TWDSUI_MAXPARAMETERARRAY.
        /// </summary>
        public const int TWDSUI_MAXPRESETNUM = 10;
        /// <summary>
        /// プリセットプロファイルのパラメータを格納する配列
        /// </summary>
        public const int TWDSUI_MAXPARAMETERARRAY = 64;
        /// <summary>
        /// Buffer size for TWDSUI_SCANNER_PARAMETERS.name. ByValTStr keeps room for the terminating
        /// null, so at most 65 characters survive marshaling and longer names are cut.
        /// </summary>
        public const int TWDSUI_MAXPARAMETERNAME = 66;
        /// <remarks>
        /// ユーザー定義サイズ最大数
        /// </remarks>
        public const int TWDSUI_MAXCUSTOMPAPERS = 100;
        /// <remarks>
        /// 用紙サイズ名文字数
        /// </remarks>
        public const int TWDSUI_MAXCUSTOMPAPERNAME = 66;
        #endregion

        #region etc
        /// <summary>
        /// ファイルパス
        /// </summary>
        public const int MAX_PATH = 260;
        /// <summary>
        /// ICCプロファイル名の最大数
        /// </summary>
        public const int MAX_COLORSYNC_PROFILE_NAME = 100;
        /// <summary>
        /// 継続スキャン設定
        /// </summary>
        public const int AUTOCONTINUOUS_MAXARRAYNUM		= 10;		//!< 配列の要素枚数
        /// <summary>
        /// Prefix strings that tag command-line values. Each ends in a colon and none is the start
        /// of another, so testing StartsWith against each in turn matches at most one.
        /// </summary>
        public const string EXEPARAM_NAME      	= "Name:";
        public const string EXEPARAM_DSUIPIPENAME	= "DsUi:";
        public const string EXEPARAM_UIDSPIPENAME	= "UiDs:";
        public const string EXEPARAM_LANGID		= "Lang:";
        public const string EXEPARAM_ISMETRIC		= "IsMetric:";
        #endregion
        #region Language ID
        /// <summary>
        /// 言語コード定義
        /// </summary>
        public const int	BRLANG_USENG = 1033;//!< 米語
        /// <summary>
        /// The language codes are all distinct, but they mix four- and five-digit values (1033,
        /// 14337) with small ones (2 through 42). A range check therefore cannot tell a valid code;
        /// compare against the named constants.
        /// </summary>
        public const int	BRLANG_UKENG = 2057;//!< 英語
        /// <summary>
        /// BRLANG_FRC and BRLANG_FRE are separate values, so a test meant to catch either French
        /// code has to check both.
        /// </summary>
        public const int	BRLANG_FRC   = 3084;//!< ケベック語
        /// <summary>
        /// 言語コード定義
        /// </summary>
        public const int	BRLANG_FRE   = 1036;//!< フランス語
        public const int	BRLANG_GER   =	7;	//!< ドイツ語
        public const int	BRLANG_ITA   =	16;	//!< 伊語
        public const int	BRLANG_SPA   =	10;	//!< 西語
        public const int	BRLANG_POR   = 2070;//!< 葡語
        public const int	BRLANG_PTB   = 1046;//!< ブレジル葡語
        public const int	BRLANG_DUT   =	19;	//!< オランダ語
        public const int	BRLANG_NOR   =	20;	//!< ノルウエー語
        public const int	BRLANG_SWE   =	29;	//!< スエーデン語
        public const int	BRLANG_DAN   =	6;	//!< デンマーク語
        public const int	BRLANG_FIN   =	11;	//!< フィンランド語
        public const int	BRLANG_IND   =	33;	//!< インドネシア語
        public const int	BRLANG_RUS   =	25;	//!< ロシア語
        public const int	BRLANG_BUL   =	2;	//!< ブルガリア語
        public const int	BRLANG_UKR   =	34;	//!< ウクライナ語
        public const int	BRLANG_CZE   =	5;	//!< チェコ語
        public const int	BRLANG_HUN   =	14;	//!< ハンガリー語
        public const int	BRLANG_POL   =	21;	//!< ポーランド語
        public const int	BRLANG_ROM   =	24;	//!< ルーマニア語
        public const int	BRLANG_SVK   =	27;	//!< スロバキア語
        public const int	BRLANG_SLV   =	36;	//!< スロベニア語
        public const int	BRLANG_SRL		=	2074;//!< セルビア(ラテン文字)語
        public const int	BRLANG_HRV   = 1050;//!< クロアチア語
        public const int	BRLANG_TRK   =	31;	//!< トルコ語
        /// <summary>
        /// Largest language value here, so any field holding these codes needs at least 16 bits.
        /// </summary>
        public const int	BRLANG_ARU   = 14337;//!< アラビア語(UAE)
        public const int	BRLANG_VIT   =	42;	//!< ベトナム語
        public const int	BRLANG_THA   =	30;	//!< タイ語
        public const int	BRLANG_SCH   = 2052;//!< 簡体字中国語
        public const int	BRLANG_TCH   = 1028;//!< 繁体字中国語
        public const int	BRLANG_KOR   =	18;	//!< 韓国語
        public const int	BRLANG_JPN   =	17;	//!< 日本語
        #endregion
        #region エラー詳細コード
        /// <summary>
        /// General error details run from 0x001 to 0x00C. Masking with 0xF00 separates the blocks:
        /// 0x000 here, 0x100 driver, 0x200 device, 0x800 other. For example, TWERR_MULTIFEED 0x202
        /// &amp; 0xF00 = 0x200.
        /// </summary>
        public const int TWERR_NOLIBRARY     = 0x00000001;
        public const int TWERR_DOTNET        = 0x00000002;
        public const int TWERR_MEMLOW        = 0x00000003;
        public const int TWERR_SIZETOOLARGE  = 0x00000004;
        public const int TWERR_DISKACCESS    = 0x00000005;
        public const int TWERR_ALLBLANK      = 0x00000006;
        public const int TWERR_IMGPROC       = 0x00000007;
        public const int TWERR_DUPSCN_CROP   = 0x00000008;
        /// <summary>
        /// Numbering resumes at 0x0A after TWERR_DUPSCN_CROP (0x08); no constant uses 0x09, so a
        /// received 0x09 matches no name here.
        /// </summary>
        public const int TWERR_MAXPROFILENUM = 0x0000000A;//プロファイル超過
        /// <remarks>
        /// ユーザー定義サイズ数超過
        /// </remarks>
        public const int TWERR_MAXCUSTOMSIZENUM = 0x0000000B;
        /// <remarks>
        /// ドキュメント名超過
        /// </remarks>
        public const int TWERR_DOCUMENTTOOLONG = 0x0000000C;
        #region ドライバー側エラー
        /// <summary>
        /// Driver-side block, 0x101 through 0x107. TWERR_TOOLONGDOCUMENT (0x107) and
        /// TWERR_DOCUMENTTOOLONG (0x00C) share a remark but are different values, so a handler
        /// matching one does not catch the other.
        /// </summary>
        public const int TWERR_CONNECT          = 0x00000101;
        public const int TWERR_UNKNOWNDATA      = 0x00000102;
        public const int TWERR_NODOC            = 0x00000103;
        public const int TWERR_NOCARD_CDS       = 0x00000104;
        public const int TWERR_WRONG_SWITCH     = 0x00000105;
        public const int TWERR_BOTHDOC          = 0x00000106;
        /// <remarks>
        /// ドキュメント名超過
        /// </remarks>
        public const int TWERR_TOOLONGDOCUMENT = 0x00000107;
        #endregion
        #region デバイス側エラー
        /// <summary>
        /// Device-side block, 0x201 through 0x20D with no gaps: thirteen codes, so 0x20E and above
        /// match none of these names.
        /// </summary>
        public const int TWERR_DOCJAM           = 0x00000201;/* ドキュメントジャム（紙詰まり） */
        public const int TWERR_MULTIFEED        = 0x00000202;/* マルチフィード（重送） */
        public const int TWERR_CVROPEN          = 0x00000203;/* ドキュメントカバーオープン */
        public const int TWERR_ADFCOVER         = 0x00000204;/* 原稿台ガラスのカバーが開いている */
        public const int TWERR_DEVBUSY          = 0x00000205;/* デバイスビジー */
        public const int TWERR_DEVMEM           = 0x00000206;/* デバイス内メモリ不足 */
        public const int TWERR_SECURELOCK       = 0x00000207;/* セキュアロック */
        public const int TWERR_SECURELOCK2      = 0x00000208;/* セキュアロック２ */
        public const int TWERR_CARDJAM_CDS      = 0x00000209;/* カード詰まり */
        public const int TWERR_DUPLEX_TOOLARGE  = 0x0000020A;/* 両面スキャン不可能サイズを検出 */
        public const int TWERR_AUTOSTARTSCANMODE= 0x0000020B;/* デスキュー時にオートスタートスキャンのモードを検出 */
        public const int TWERR_OVERLOADED       = 0x0000020C;/* デバイス過負荷 */
        public const int TWERR_LOWBATTERY       = 0x0000020D;/* バッテリー消耗 */ 
        #endregion
        #region その他
        /// <summary>
        /// Catch-all code placed well above the device block; any code from 0x20E to 0x7FF matches
        /// no constant here.
        /// </summary>
        public const int TWERR_OTHER            = 0x00000800; 
        #endregion
        #endregion
        #region インフォメーションコード
        /// <summary>
        /// An information code rather than an error, yet it shares the 0x800 block with
        /// TWERR_OTHER: 0x801 &amp; 0xF00 = 0x800. A block mask cannot tell them apart, so compare
        /// exactly.
        /// </summary>
        public const int TWINFO_CONTINUOUSSCAN = 0x00000801;/*< 継続スキャンモード入力 */
        #endregion

        #region Language Definition　ヘルプファイルの開き方
        /// <summary>
        /// 言語ファイル等の検索フォルダ
        /// </summary>
        public const string LANGFILEFOLDER	= "Lang";

        /// <summary>
        /// ヘルプファイルの接頭語
        /// </summary>
        public const string LANGHELPFILENAME = "TwHelp";
        /// <summary>
        /// ヘルプファイルの拡張子
        /// </summary>
        public const string HELPFILEEXTNAM = ".chm";
        #endregion

        #region 回転角度定数定義
        /// <summary>
        /// Quarter-turn counts: for 0 through 3, value × 90 gives degrees, e.g. TWAIN_ROT270 = 3 →
        /// 270.
        /// </summary>
        public const int TWAIN_ROT0		= 0;// 0度
        public const int TWAIN_ROT90		= 1;// 90度
        public const int TWAIN_ROT180		= 2;// 180度
        public const int TWAIN_ROT270		= 3;//  270度
        /// <summary>
        /// Auto lies outside 0–3, so the ×90 rule must not be applied to it; 999 × 90 would read as
        /// 89910 degrees.
        /// </summary>
        public const int TWAIN_ROTAUTO	= 999;//  オート
        #endregion
#region PresetMap
        /// <summary>
        /// スキャンボタンマップ
        /// </summary>
        public static readonly Dictionary<string, string> PresetMap = new Dictionary<string, string>{
            {   "Photo", "PRESET_PHOTO"  },
            {    "Web", "PRESET_WEB"  },
            {    "Text", "PRESET_TEXT"  },
            {    "Document", "PRESET_DOCUMENT"  },
        };
#endregion PresetMap


#region DSUIStructBefine
        /// <remarks>
        /// 用紙サイズエントリー
        /// </remarks>
        public static TWDSUI_PAPERSIZE[] tblPaperList = new TWDSUI_PAPERSIZE[]
        {
            // 自動
         new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 0, 0 ), TWDSUI_UNITTYPE.MM ), 
            // A4
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 21000, 29700 ), TWDSUI_UNITTYPE.MM ), 
            // レター
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500, 11000 ), TWDSUI_UNITTYPE.INCH ),	
            // リーガル
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500, 14000 ), TWDSUI_UNITTYPE.INCH ),	
            // A3
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 29700, 42000 ), TWDSUI_UNITTYPE.MM ),	
            // LEDGER
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 11000, 17000 ), TWDSUI_UNITTYPE.INCH ),	
            // B4
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 25700, 36400 ), TWDSUI_UNITTYPE.MM ),	
            // JISB5
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 18200, 25700 ), TWDSUI_UNITTYPE.MM ),	
            // A5
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 14800, 21000 ), TWDSUI_UNITTYPE.MM ),	
            // B6
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 12800, 18200 ), TWDSUI_UNITTYPE.MM ),	
            // A6
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 10500, 14800 ), TWDSUI_UNITTYPE.MM ),	
            // Executive
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 7250, 10500 ), TWDSUI_UNITTYPE.INCH ),	
            // PHOTO
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 4000, 6000 ), TWDSUI_UNITTYPE.INCH ),	
            // Index card
            new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 5000, 8000 ), TWDSUI_UNITTYPE.INCH ),	
            // Photo L (3.5 X 5)
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 3503, 5000 ), TWDSUI_UNITTYPE.INCH ),	
            // Photo 2L (5 X 7)
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 5000, 7000 ), TWDSUI_UNITTYPE.INCH ),	
            // Postcard (J)
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 10000, 14800 ), TWDSUI_UNITTYPE.MM ),	
            // Postcard2
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 14800, 20000 ), TWDSUI_UNITTYPE.MM ),	
            // B card 90mm * 60mm
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 9000, 6000 ), TWDSUI_UNITTYPE.MM ),	
            // B card 60mm * 90mm
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 6000, 9000 ), TWDSUI_UNITTYPE.MM ),	
            // Folio (215.9mmx330.2 mm)
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500, 13000 ), TWDSUI_UNITTYPE.INCH ),	
            // Mexican Legal (215.9mmx339.9 mm)
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500, 13380 ), TWDSUI_UNITTYPE.INCH ),	
            // India Legal (215mmx345 mm)
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 21500, 34500 ), TWDSUI_UNITTYPE.MM ),	
            // Narrow long paper(108mmx)
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 4250, 0 ), TWDSUI_UNITTYPE.INCH ),	
            // Wide long paper(215.9mmx)
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500, 0 ), TWDSUI_UNITTYPE.INCH ),	
        };
#endregion

#region DSUIEnumDefine


        /// <summary>
        /// Pair of unsigned extents used by tblPaperList and by previewImageSizePix. In the table,
        /// x is the first dimension, as the business-card rows show (9000 × 6000 vs 6000 × 9000).
        /// The numbers are hundredths of a millimetre for MM (A4 21000 / 100 = 210 mm) and
        /// thousandths of an inch for INCH (Letter 8500 / 1000 = 8.5 in).
        /// </summary>
        public struct TWDSUI_AXIS
        {
            /// <summary>
            /// Unsigned, so negative sizes cannot be stored. In tblPaperList, 0 appears for both
            /// sides of the automatic row and for y in the two long-paper rows, so code that
            /// divides by or compares against y must allow for it.
            /// </summary>
            public UInt32 x, y;
	        /// <summary>
	        /// Stores both arguments as given, with no range or unit check.
	        /// </summary>
	        public TWDSUI_AXIS( UInt32 ux, UInt32 uy )
	        {
		        x = ux;
		        y = uy;
	        }
        }
        /// <summary>
        /// A size plus the unit its numbers are scaled in. tblPaperList holds 25 of these in
        /// TWDSUI_PAPERTYPE order, AUTOSIZE = 0 through LONGPAPER_WIDE = 24, so
        /// tblPaperList[(int)type] works only for those values. DEVICEMAX (25), CUSTOMSIZE (26) and
        /// TWDSUI_PAPERTYPENUM (27) fall past the end and throw IndexOutOfRangeException. Adding a
        /// row or an enum member without the other shifts every later pairing.
        /// </summary>
        public struct TWDSUI_PAPERSIZE
        {
            public TWDSUI_AXIS size;
            /// <summary>
            /// One table mixes inch and millimetre rows, so convert both entries to one unit before
            /// comparing sizes.
            /// </summary>
            public TWDSUI_UNITTYPE unit;
	        public TWDSUI_PAPERSIZE(TWDSUI_AXIS m_size, TWDSUI_UNITTYPE m_unit)
	        {
		        size = m_size;
		        unit = m_unit;
	        }
        }





        /// <summary>
        ///      
        ///    =================================================
        ///    enum定義
        ///    
        /// </summary>     
        public enum ADJUSTIMAGETYPE
        {
	        /// <summary>
	        /// Explicit values 0 and 1 keep the number sent stable even if the members are
	        /// reordered.
	        /// </summary>
	        AdjustImageTypeCustom = 0,
	        AdjustImageTypeColorSync  = 1
        }
        /// <summary>
        /// Unsupport is explicitly 0, so a zero-filled TWDSUI_CONTINUOUSSCANSUPPORT reports
        /// Unsupport for automatic continuation.
        /// </summary>
        public enum Automatic //!< 継続スキャンの継続方法
        {
	        Unsupport = 0,	//!< 非対応（マニュアル固定）
	        Device,			//!< デバイス依存（デバイスの仕様で継続スキャン）
	        PC				//!< PC(ドライバ）依存（継続スキャン待ち画面の表示）
        };
        /// <summary>
        /// BARCODE_AUTO is 0, so a zeroed TWDSUI_BARCODEPARAMETER defaults to it.
        /// </summary>
        public enum BARCODE_DIRECTION
        {
        	BARCODE_AUTO = 0,
	        BARCODE_VERTICAL,
	        BARCODE_HORIZONTAL
        }
        /// <summary>
        /// UNKNOWN_BARCODE holds 0, and the named types run from 1 through 14.
        /// </summary>
        public enum BARCODE_TYPE
        {
	        UNKNOWN_BARCODE = 0,
	        CODE39,
	        ITF,
	        CODE128,
	        GS1_128,
	        CODABAR,
	        UPCA,
	        UPCE,
	        JAN8,
	        JAN13,
	        QR,
	        DATAMATRIX,
	        PDF417,
	        CODE93,
	        CHINESECODE,
	        /// <summary>
	        /// Sentinel with value 15, used as SizeConst for the types arrays in
	        /// TWDSUI_BARCODEPARAMETER and TWDSUI_BARCODESUPPORT. Adding a type before it grows
	        /// both arrays and every native layout that contains them.
	        /// </summary>
	        BARCODE_TYPE_MAXNUM
        }
        /// <summary>
        /// Declared uint, unlike the int-based enums here, so CLOSEDDIALOG_PARAM.btnId marshals as
        /// an unsigned 32-bit field; a zeroed message carries Unknown.
        /// </summary>
        public enum ButtonID : uint
        {
            Unknown = 0,
	        OK,
	        Yes,
	        No,
	        Continue,
	        Finish,
        }
        /// <summary>
        /// No explicit values, so the members are 0 to 3 in order, and reordering them changes the
        /// number the other process receives.
        /// </summary>
        public enum COLORSYNCINTENT
        {
	        ColorSyncIntentPerceptual,
	        ColorSyncIntentSaturation,
	        ColorSyncIntentRelativeColorimetric,
	        ColorSyncIntentAbsoluteColorimetric
        }
        /// <summary>
        /// Manual is 0, so a zero-filled TWDSUI_CONTINUOUSSCANPARAM selects Manual.
        /// </summary>
        public enum CONTINUATIONTYPE	//!< 継続スキャンの種類
        {
	        Manual = 0,		//!< マニュアルトリガ（１枚スキャンするごとにスキャナ先頭位置より給紙し、自動的に給紙する）
	        Auto			//!< 自動トリガ（全原稿を自動的に給紙する、手かざしなどマニュアルでスタートする場合あり）
        };
        /// <summary>
        /// Each member pairs a resource key with a language constant through MappingId, while its
        /// own integer value is only its position (CHN = 0, TRK = 20). The two must not be mixed.
        /// ENG maps to BRLANG_UKENG, not BRLANG_USENG, and the 21 members cover only some of the 34
        /// language constants above.
        /// </summary>
        public enum DOCUMENTLANGUAGE
        {
            /// <summary>
            /// 簡体字中国語
            /// </summary>
            [Resource("MENU_ROTATE_CHN",0), MappingId(BRLANG_SCH)]CHN, 
            /// <summary>
            /// 繁体字中国語
            /// </summary>
            [Resource("MENU_ROTATE_CHT",0), MappingId(BRLANG_TCH)]CHT, 
            /// <summary>
            /// チェコ語
            /// </summary>
            [Resource("MENU_ROTATE_CZE",0), MappingId(BRLANG_CZE)]CZE,  
            /// <summary>
            /// デンマーク語
            /// </summary>
            [Resource("MENU_ROTATE_DAN",0), MappingId(BRLANG_DAN)]DAN,
            /// <summary>
            /// オランダ語
            /// </summary>
            [Resource("MENU_ROTATE_DUT",0), MappingId(BRLANG_DUT)]DUT,
            /// <summary>
            /// 英語
            /// </summary>
	        [Resource("MENU_ROTATE_ENG",0), MappingId(BRLANG_UKENG)]ENG,
            /// <summary>
            /// フィンランド語
            /// </summary>
            [Resource("MENU_ROTATE_FIN",0), MappingId(BRLANG_FIN)]FIN,
            /// <summary>
            /// 仏語
            /// </summary>
            [Resource("MENU_ROTATE_FRE",0), MappingId(BRLANG_FRE)]FRE,
            /// <summary>
            /// ドイツ語
            /// </summary>
	        [Resource("MENU_ROTATE_GER",0), MappingId(BRLANG_GER)]GER,
            /// <summary>
            /// ハンガリー語
            /// </summary>
	        [Resource("MENU_ROTATE_HUN",0), MappingId(BRLANG_HUN)]HUN,
            /// <summary>
            /// イタリア語
            /// </summary>
	        [Resource("MENU_ROTATE_ITA",0), MappingId(BRLANG_ITA)]ITA,
            /// <summary>
            /// 日本語
            /// </summary>
            [Resource("MENU_ROTATE_JPN",0), MappingId(BRLANG_JPN)]JPN,
            /// <summary>
            /// 韓国語
            /// </summary>
            [Resource("MENU_ROTATE_KOR",0), MappingId(BRLANG_KOR)]KOR,
            /// <summary>
            /// ノルウエー語
            /// </summary>
            [Resource("MENU_ROTATE_NOR",0), MappingId(BRLANG_NOR)]NOR,
            /// <summary>
            /// ポーランド語
            /// </summary>
	        [Resource("MENU_ROTATE_POL",0), MappingId(BRLANG_POL)]POL,
            /// <summary>
            /// ポルトガル語
            /// </summary>
            [Resource("MENU_ROTATE_POR",0), MappingId(BRLANG_POR)]POR,
            /// <summary>
            /// ロシア語
            /// </summary>
            [Resource("MENU_ROTATE_RUS",0), MappingId(BRLANG_RUS)]RUS,
            /// <summary>
            /// スペイン語
            /// </summary>
	        [Resource("MENU_ROTATE_SPA",0), MappingId(BRLANG_SPA)]SPA,
            /// <summary>
            /// スロバキア語
            /// </summary>
            [Resource("MENU_ROTATE_SVK",0), MappingId(BRLANG_SVK)]SVK,
            /// <summary>
            /// スウェーデン語
            /// </summary>
            [Resource("MENU_ROTATE_SWE",0), MappingId(BRLANG_SWE)]SWE,
            /// <summary>
            /// トルコ語
            /// </summary>
            [Resource("MENU_ROTATE_TRK",0), MappingId(BRLANG_TRK)]TRK,
        }
        /// <summary>
        /// No explicit values: CHROMATUCCOLOR is 0 and CUSTOMDROP is 4, the same order as the drop
        /// flags in TWDSUI_COLORDROPPARAM.
        /// </summary>
        public enum DROPOUTCOLOR
        {
	        CHROMATUCCOLOR,
	        DROPRED,
	        DROPGREEN,
	        DROPBLUE,
	        CUSTOMDROP
        }
        /// <summary>
        /// DIVIDE_NONE is 0, so a zeroed TWDSUI_ENHANCEDSCAN.imageDivide selects it.
        /// </summary>
        public enum IMAGEDIVIDETYPE
        {
	        DIVIDE_NONE,
	        DIVIDE_LEFTRIGHT,
	        DIVIDE_TOPBOTTOM
        }
        /// <summary>
        /// MERGE_NONE is 0, and the four placements follow as 1 to 4.
        /// </summary>
        public enum IMAGEMERGETYPE
        {
	        MERGE_NONE,
	        MERGE_FRONTPAGEONLEFT,
	        MERGE_FRONTPAGEONTOP,
	        MERGE_FRONTPAGEONRIGHT,
	        MERGE_FRONTPAGEONBOTTOM
        }
        /// <summary>
        /// Explicit scale factors rather than positions. INCH_UNIT 1000 and MM_UNIT 100 match how
        /// tblPaperList stores sizes, e.g. Legal 14000 / 1000 = 14 in.
        /// </summary>
        public enum INTERNALUNIT
        {
	        INCH_UNIT = 1000,
	        MM_UNIT = 100,
	        DEVICE_MM_UNIT = 10
        }
        /// <summary>
        /// Each member's integer value differs from the TWAIN rotation constant in its MappingId:
        /// AUTO is 0 but maps to TWAIN_ROTAUTO (999), and ROT_90 is 2 but maps to TWAIN_ROT90 (1).
        /// Casting directly between this enum and the TWAIN_ROT constants gives the wrong angle;
        /// the attribute holds the TWAIN value.
        /// </summary>
        public enum ORIENTATION
        {
	        /// <summary>
	        /// 自動
	        /// </summary>
	        [Resource("FUNC_LEVEL_AUTO",0), MappingId(TWAIN_ROTAUTO)]AUTO=0,
	        /// <summary>
	        /// 0度回転
	        /// </summary>
            [Resource("FUNC_ROTATE_IMAGE_0",0), MappingId(TWAIN_ROT0)]ROT_0,
	        /// <summary>
	        /// 90度回転
	        /// </summary>
            [Resource("FUNC_ROTATE_IMAGE_90",0), MappingId(TWAIN_ROT90)]ROT_90,
	        /// <summary>
	        /// 180度回転
	        /// </summary>
            [Resource("FUNC_ROTATE_IMAGE_180",0), MappingId(TWAIN_ROT180)]ROT_180,
	        /// <summary>
	        /// 270度回転
	        /// </summary>
            [Resource("FUNC_ROTATE_IMAGE_270",0), MappingId(TWAIN_ROT270)]ROT_270
        }

        /// <summary>
        /// PATCHCODE_NONE is 0 and the six types follow as 1 to 6, with TYPE_T at 5 between TYPE_4
        /// and TYPE_6.
        /// </summary>
        public enum PATCHCODE_TYPE
        {
	        PATCHCODE_NONE = 0,
	        TYPE_1,
	        TYPE_2,
	        TYPE_3,
	        TYPE_4,
	        TYPE_T,
	        TYPE_6,
	        /// <summary>
	        /// Sentinel 7, used as SizeConst for the types arrays of TWDSUI_PATCHCODEPARAMETER and
	        /// TWDSUI_PATCHCODESUPPORT, so each array has 7 slots, including one that
	        /// PATCHCODE_NONE would fill.
	        /// </summary>
	        PATCHCODE_TYPE_MAXNUM
        }

        /// <summary>
        /// Numbered from WHITE = 0, so a zeroed fill colour in TWDSUI_PUNCHHOLEPARAM or
        /// TWDSUI_EDGEFILLPARAM is WHITE.
        /// </summary>
        public enum SELECTCOLOR
        {
	        WHITE,
	        GRAY,
	        BLACK,
	        RED,
	        GREEN,
	        BLUE,
	        NEARBYCOLOR
        }



        /// <summary>
        /// Every *_PARAM message struct here opens with int commandId. With the default sequential
        /// layout the ID sits at offset 0, so a receiver can read those four bytes before choosing
        /// which struct to unpack.
        /// </summary>
        public struct CLOSEDDIALOG_PARAM
        {
	        public int commandId;
	        public ButtonID btnId;
        }
        /// <summary>
        /// Carries two parameter arrays and the custom paper array together. Each array is
        /// fixed-size, so the message keeps its full size even when every num is 0.
        /// </summary>
        public struct CLOSEPRESSED_PARAM
        {
	        public int commandId;
	        public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry;
	        public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;
	        public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;
        }

        /// <summary>
        /// Carries one TWDSUI_SCANNER_PARAMETERS by value rather than the arrays the other scan
        /// messages use.
        /// </summary>
        public struct PRESCANPRESSED_PARAM
        {
	        public int commandId;
	        public TWDSUI_SCANNER_PARAMETERS pram;
        }
        /// <summary>
        /// Same fields as CLOSEPRESSED_PARAM with selectParamType (PRESET or PROFILE) inserted
        /// before the arrays. Field order fixes native offsets, so inserting a field shifts
        /// everything after it.
        /// </summary>
        public struct SCANSTARTPRESSED_PARAM
        {
	        public int commandId;
	        public TWDSUI_SELECTPARAMTYPE selectParamType;
	        public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry;
	        public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;
	        public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;
        }

        /// <remarks>
        /// プレビュー表示要求。DsUiプロセスからプレビュープロセスに対する送信
        /// </remarks>
        public struct SHOWPREVIEWIMAGE_PARAM
        {
	        public int commandId;
	        /// <summary>
	        /// A zeroed message selects SOURCEAUTO, the 0 member.
	        /// </summary>
	        public TWDSUI_PAPERSOURCESELECT paperSource;
            /// <summary>
            /// filePath is marshaled inline as MAX_PATH (260) characters including the terminating
            /// null, so paths of 260 or more characters are cut to 259.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string filePath;
        }

        public struct SHOWAUTOCONTINUOUT_PARAM
        {
	        public int commandId;
	        /// <summary>
	        /// Parent window is carried as a 32-bit int, the same as hParentWnd in the other
	        /// display messages.
	        /// </summary>
	        public int hParentWnd;
	        public int timeout;
	        /// <summary>
	        /// Under default struct marshaling this bool becomes a 4-byte value on the native side.
	        /// </summary>
	        public bool countDown;
        }

         /// <summary>
        /// ダイアログ表示系
        /// </summary>

        /// <remarks>
        /// メインダイアログ起動要求。ドライバーまたはDsUiダイアログ単独起動プロセスからDsUiプロセスに送信される。
        /// </remarks>
        public struct SHOWMAINDIALOG_PARAM
        {
	        public int commandId;
	        /// <summary>
	        /// Fields marshal in declaration order, and each bool takes four bytes by default.
	        /// Adding or reordering any field moves the offsets of deviceCap and of the arrays that
	        /// follow.
	        /// </summary>
	        public bool showMainDialog;
	        public bool doModal;
	        public int hParentWnd;
	        public bool isMetric;
	        public bool DsUiOnlyMode;
	        /// <summary>
	        /// The capabilities and preset defaults travel with the request, so this struct holds
	        /// 10 + 64 + 64 full parameter sets plus 100 custom paper entries. That makes it the
	        /// largest message declared here.
	        /// </summary>
	        public TWDSUI_SCANNER_CAPABILITIES deviceCap;
	        public TWDSUI_SCANNER_PRESET_ARRAY presetDefaultParamAry;
	        public TWDSUI_SELECTPARAMTYPE selectParamType;
	        public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry;
	        public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;
	        public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;
        }
        /// <remarks>
        /// プログレスバー表示要求。ドライバーまたはDsUiダイアログ単独起動プロセスからDsUiプロセスに送信される。
        /// </remarks>
        public struct SHOWPROGRESSBAR_PARAM
        {
            public int commandId;
            public int hParentWnd;
        }

        /// <remarks>
        /// メッセージボックス表示要求。ドライバーまたはDsUiダイアログ単独起動プロセスからDsUiプロセスに送信される。
        /// </remarks>
        public struct SHOWMESSAGEBOX_PARAM
        {
	        public int commandId;
	        public int hParentWnd;
	        /// <summary>
	        /// messageId and detailId are plain ints with no enum type, so any value passes through
	        /// unchecked.
	        /// </summary>
	        public int messageId;
	        public int detailId;
	        public int commandVersion;
            public int scannedPageNum;
        }

        /// <remarks>
        /// スキャン修了状態表示要求。ドライバーまたはDsUiダイアログ単独起動プロセスからDsUiプロセスに送信される。
        /// </remarks>
        public struct SHOWSCANRESULTINFO_PARAM
        {
	        /// <summary>
	        /// scanPageNum and blankPageNum are independent ints; the type does not keep
	        /// blankPageNum at or below scanPageNum.
	        /// </summary>
	        public int commandId;
	        public int hParentWnd;
	        public int scanPageNum;
	        public int blankPageNum;
        }


    /// <summary>
    /// The execute/level pair is reused for background removal, thick text, edge enhance and dust
    /// removal in TWDSUI_ENHANCEDSCAN, so changing this struct changes all four.
    /// </summary>
    public struct TWDSUI_ADJUSTMENTPARAM										//!< 背景除去パラメータ
    {
		/// <summary>
		/// Inside structs, C# bool marshals by default as a 4-byte Win32 BOOL, so every bool field
		/// in these types takes four bytes natively.
		/// </summary>
		public bool	execute;											//!< 選択
		public int			level;												//!< レベル
	};
	public struct TWDSUI_AUTOCOLORLEVELPARAM									//!< 自動カラーレベルパラメータ
	{
		public int			monoColorDetectLevel;								//!< 白黒域色値検出レベル
		public int			monoGrayDetectLevel;								//!< 白黒域階調検出レベル
	};

	/// <summary>
	/// Pairs a cap flag with a min/max/def range for each of the two levels in
	/// TWDSUI_AUTOCOLORLEVELPARAM.
	/// </summary>
	public struct TWDSUI_AUTOCOLORLEVELSUPPORT										//!< 自動カラーレベルサポート
	{
		public bool												cap;		//!< サポートしているか
		public TWDSUI_PARAMETERRANGE			monoColorDetectLevel;		//!< 白黒域色値検出レベルサポート
		public TWDSUI_PARAMETERRANGE			monoGrayDetectLevel;		//!< 白黒域階調検出レベルサポート
	};

	public struct TWDSUI_AUTODESKEWSUPPORT
	{
		public bool												cap;		//!< サポートしているか
		public TWDSUI_SUPPORTPAPERSOURCES		supportPaperSource;			//!< サポート用紙トレイ
		public UInt32											maxResolution;		//!< サポート最大解像度
		public UInt32											maxAngle;			//!< サポート最大角度
	};

	/// <summary>
	/// One TWDSUI_SUPPORTADJUSTLEVEL per colour mode, so support is reported separately for
	/// black-and-white, error diffusion, gray and 24-bit colour.
	/// </summary>
	public struct TWDSUI_BACKGROUNDREMOVALSUPPORT										//!< 背景除去サポート
	{
		public bool								cap;						//!< サポートしているか
		public TWDSUI_SUPPORTADJUSTLEVEL		blackAndWhite;				//!< 白黒二値化時の背景除去サポート状態
		public TWDSUI_SUPPORTADJUSTLEVEL		errorDiffusion;				//!< ディザ二値化時の背景除去サポート状態
		public TWDSUI_SUPPORTADJUSTLEVEL		trueGray;					//!< グレー画像時の背景除去サポート状態
		public TWDSUI_SUPPORTADJUSTLEVEL		color24bit;					//!< カラー画像時の背景除去サポート状態
	};
	public struct TWDSUI_BARCODEPARAMETER					//!< バーコード読み取りパラメータ
	{
		 public bool					execute;	//!< バーコードの読み取り
		 /// <summary>
		 /// maxNum and retryNum are bytes, so they range from 0 to 255; TWDSUI_BARCODESUPPORT
		 /// reports its limits in the same byte width.
		 /// </summary>
		 public byte					maxNum;	//!< バーコードの読み取り最大個数
		 public BARCODE_DIRECTION	searchDirection;	//!< バーコードの検出方向制限
		 public byte					retryNum;	//!< バーコードの検出試行回数
		 public bool					specifyArea;	//!< バーコードの読み取り領域制限
		 public TWDSUI_SCANAREA		area;	//!< バーコードの読み取り領域<mm>
		 public bool					addStartStopToCodabar;	//!< NW-7 (Codabar) 文字列にスタート/ストップ文字を付与
		  /// <summary>
		  /// types always has 15 slots (BARCODE_TYPE_MAXNUM), and typesNum is a ushort. Readers
		  /// should stop at the smaller of typesNum and 15.
		  /// </summary>
		  [MarshalAs(UnmanagedType.ByValArray, SizeConst = (Int32)BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
		public BARCODE_TYPE[]		types;	//!< バーコードの種類
		 public ushort					typesNum;	//!<バーコードの種類ｔの数
	};
	public struct TWDSUI_BARCODESUPPORT					//!< バーコードサポート
	{
		 public bool					cap;	//!< 対応しているかどうか
		 public byte					retryMax;	//!< 対応している最大検出試行回数
		 public byte					maxNum;	//!< 対応している最大読み取り個数
		 /// <summary>
		 /// A byte count of how many entries in the 15-slot types array below are filled.
		 /// </summary>
		 public byte					supportedTypeNum;	//!< 対応しているバーコードの種類の数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (Int32)BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
		public BARCODE_TYPE[]		types;	//!< 対応しているバーコードの種類
	};

	public struct TWDSUI_BLANKREMOVALPARAM					//!< 白紙セパレートパラメータ
	{
		public bool					removeBlank;	//!< 白紙セパレートするかどうか
		public int					level;	//!< レベル
		public bool					showResult;	//!< 白紙性別の結果を格納する
	};

	/// <summary>
	/// levelMin, levelMax and levelDef are separate ints here, unlike the TWDSUI_PARAMETERRANGE
	/// most other support structs use, though they form the same min/max/default triple.
	/// </summary>
	public struct TWDSUI_BLANKREMOVALSUPPORT					  //!< 面表面白紙セパレートサポート
	{
		 public bool					cap;	//!< サポートしているかどうか
		 public bool					blankRemovDef;	//!< 白紙セパレートのデフォルト値
		 public int					levelMax;	//!< 白紙セパレートレベルの最大
		 public int					levelMin;	//!< 白紙セパレートレベルの最小
		 public int					levelDef;	//!< 白紙セパレートレベルのデフォルト
	};

	public struct TWDSUI_COLORDROPPARAM							//!< ドロップカラーパラメータ
	{
		 public bool							drop;					//!< ドロップカラー
		 public bool							chromaticColor;			//!< チェックした場合、カラー原稿の色彩を検出し、検出した色を消去します
		 public bool								dropRed;				//!< RED検出ON/OFF
		 public bool								dropGreen;				//!< GREEN検出ON/OFF
		 public bool								dropBlue;				//!< BLUE検出ON/OFF
		 public bool								customDrop;				//!< ユーザー指定ドロップカラー有効/無効
		public TWDSUI_COLORDROP_CUSTOMCOLOR	customColor;			//!< ユーザー指定ドロップカラー情報
	};

	public struct TWDSUI_COLORDROP_CUSTOMCOLOR									//!< ユーザー指定ドロップカラー情報
	{
 		/// <summary>
 		/// Each channel is a full int, so a value outside 0–255 can be stored and sent as is.
 		/// </summary>
 		public int			redVal;									//!< ドロップカラー検出赤色255階調
 		public int			greenVal;									//!< ドロップカラー検出緑色255階調
 		public int			blueVal;									//!< ドロップカラー検出青色255階調
 		/// <summary>
 		/// level is unsigned, while the three colour channels are signed.
 		/// </summary>
 		public UInt32		level;										//!< ドロップカラー検出許容レベル
 		public bool				keepDarkColor;							//!< ドロップカラーよりも暗い部分をドロップしない
	};

	//------------------------------------------------------------------------
	/// @brief	階調調整１パラメータ構造体
	//------------------------------------------------------------------------

	public struct TWDSUI_COLORTONEDEFAULT
	{
		 /// <summary>
		 /// One set of default tone values. TWDSUI_COLORTONESUPPORT holds an array of these indexed
		 /// by TWDSUI_ColorToneMode.
		 /// </summary>
		 public bool				isEnabled;						//!< 階調調整有効／無効
 		public int					brightness;						//!< 明るさ
 		public int					contrast;						//!< コントラスト
 		public int					shadow;							//!< 暗部レベル
 		public int					highlight;						//!< 明部レベル
 		public int					gamma;							//!< ガンマ値
	}

	//------------------------------------------------------------------------
	/// @brief	階調調整パラメータ構造体
	//------------------------------------------------------------------------
	public struct TWDSUI_COLORTONEPARAM								//!< 階調調整パラメータ
	{
		 /// <summary>
		 /// NoAdjustment and Document are both 0, so a zeroed struct requests no adjustment in
		 /// Document mode.
		 /// </summary>
		 public TWDSUI_ColorToneAdjustmentMethod		method;		//!< 自動か手動か、または調整なしか
 		public TWDSUI_ColorToneMode	mode;		//!< 自動の場合の原稿種別
 		public int								manualBrightness;		//!< 手動調整の場合のトーン値
 		public int								manualContrast;			//!< 手動調整の場合のトーン値
 		public int								manualShadow;			//!< 手動調整の場合のトーン値
 		public int								manualHighlight;		//!< 手動調整の場合のトーン値
 		public int								manualGamma;			//!< 手動調整の場合のトーン値
	}

	//------------------------------------------------------------------------
	/// @brief	階調調整可能値範囲構造体
	//------------------------------------------------------------------------

	public struct TWDSUI_COLORTONERANGE
	{
 		/// <summary>
 		/// Each range has only min and max; defaults come per mode from trueGrayDef and colorDef in
 		/// TWDSUI_COLORTONESUPPORT.
 		/// </summary>
 		public TWDSUI_POSSIBLERANGE	brightness;						//!< プラス・マイナス値
 		public TWDSUI_POSSIBLERANGE	contrast;						//!< プラス・マイナス値
 		public TWDSUI_POSSIBLERANGE	shadow;							//!< プラス・マイナス値
 		public TWDSUI_POSSIBLERANGE	highlight;						//!< プラス・マイナス値
 		public TWDSUI_POSSIBLERANGE	gamma;							//!< プラス・マイナス値
	}

	//------------------------------------------------------------------------
	/// @brief	階調調整サポート
	//------------------------------------------------------------------------
	//値データ「x」は、「y」以上をサポートした場合、足りない分に対し、トーン値への未使用分は設定しない。
	public struct TWDSUI_COLORTONESUPPORT
	{
		 public bool								cap;					//!< 使用可能かどうか
		public TWDSUI_COLORTONERANGE		range;					//!< トーン値有効範囲
		/// <summary>
		/// Two entries each, one per TWDSUI_ColorToneMode (Document = 0, Photo = 1), so index with
		/// (int)mode; the sentinel ColorToneModeNum = 2 sets the size.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (Int32)(TWDSUI_ColorToneMode.ColorToneModeNum))]
		public TWDSUI_COLORTONEDEFAULT[]	trueGrayDef;			//!< TrueGray画像における階調調整デフォルト値
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (Int32)(TWDSUI_ColorToneMode.ColorToneModeNum))]
		public TWDSUI_COLORTONEDEFAULT[]	colorDef;				//!< カラー画像における階調調整デフォルト値
	}

	//------------------------------------------------------------------------
	/// @brief	カラータイプ定義
	/// 
	/// カラータイプの定義
	/// ドライバからの送信パラメータではない
	//------------------------------------------------------------------------
	public enum TWDSUI_COLORTYPE
	{
        /**
        * 自動
        */
        [Resource("MENU_SCANTYPE_AUTO",0)]AUTOCOLOR,
        /**
        * ２値
        */
        [Resource("MENU_SCANTYPE_BW", 0)]BLACKWHITE,
        /**
        * ディザー２値
        */
        [Resource("MENU_SCANTYPE_ERRDIFF",0)]ERRDIFFUSION,
        /**
        * ８ビットグレイスケール
        */
        [Resource("MENU_SCANTYPE_TGRAY8",0)]TRUEGRAY,
        /**
        * 256色カラー
        */
        COLOR256,
        /**
        * フルカラー
        */
        [Resource("MENU_SCANTYPE_24BITS",0)]COLOR24BIT,
	    /// <summary>
	    /// Sentinel 6 sizes colorTypeList in TWDSUI_SCANNER_CAPABILITIES. It counts every member
	    /// before it, including COLOR256, which carries no Resource attribute.
	    /// </summary>
	    TWDSUI_COLORTYPENUM	//!< 定義数

	}
	public struct TWDSUI_COMBINEIMAGESPARAM						//!< 複数画像結合パラメータ
	{
		 /// <summary>
		 /// width, height and space are unsigned and scaled according to unit.
		 /// </summary>
		 public bool			execute;							//!< オン・オフ
		 public UInt32			width;								//!< 横幅
		 public UInt32			height;								//!< 長さ
		 public UInt32			space;								//!< 原稿間の仕切り
		public TWDSUI_UNITTYPE	unit;								//!< 単位指定
	}
	public struct TWDSUI_CONTINUOUSSCANPARAM									//!< 継続スキャンパラメータ
	{
		 public bool			execute;									//!< 継続スキャン実行／停止
		public CONTINUATIONTYPE	type;										//!< 継続スキャンモード
 		/// <summary>
 		/// timeout and delay are unsigned ints in seconds, while TWDSUI_CONTINUOUSSCANSUPPORT lists
 		/// its choices as bytes (0–255).
 		/// </summary>
 		public UInt32			timeout;									//!< タイムアウト（秒）
 		public UInt32			delay;										//!< 給紙間隔（秒）
	};

	public struct TWDSUI_CONTINUOUSSCANSUPPORT									//!< 継続スキャンサポート情報
	{
		 public bool			manual;										//!< マニュアルトリガ対応
		public Automatic		automatic;									//!< 自動トリガ対応
		/// <summary>
		/// Fixed 10-slot byte arrays (AUTOCONTINUOUS_MAXARRAYNUM); the managed arrays must be
		/// allocated with exactly 10 elements before marshaling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = AUTOCONTINUOUS_MAXARRAYNUM)]
		public byte[]			autoCountinuousTimeout;						//!< タイムアウト指定配列 
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = AUTOCONTINUOUS_MAXARRAYNUM)]
		public byte[]			autoCountinuousFeedDelay;					//!< 給紙間隔指定配列
	};

	/// <summary>
	/// Has the same fields as TWDSUI_CUSTOMPAPERTYPE, so values copy across field by field. This
	/// one sits inside TWDSUI_SCANAREAINFO; the other fills TWDSUI_CUSTOMPAPERTYPE_ARRAY.
	/// </summary>
	public struct TWDSUI_CUSTOMPAPERINFO
	{
		/// <summary>
		/// The 66-character ByValTStr buffer keeps at most 65 characters plus the terminating null.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = TWDSUI_MAXCUSTOMPAPERNAME)]
		public string name;
		public TWDSUI_PAPERSIZE paperSize;
	}
	public struct TWDSUI_CUSTOMPAPERTYPE
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = TWDSUI_MAXCUSTOMPAPERNAME)]
		public string name;
		public TWDSUI_PAPERSIZE paperSize;
	}

	public struct TWDSUI_CUSTOMPAPERTYPE_ARRAY
	{
		/// <summary>
		/// num sits beside 100 fixed slots in paperType; an index of 100 or more throws whatever
		/// num says.
		/// </summary>
		public int										num;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = TWDSUI_MAXCUSTOMPAPERS)]
		public TWDSUI_CUSTOMPAPERTYPE[]					paperType;
	};
	//------------------------------------------------------------------------
	/// @brief	色調整メソッド
	//------------------------------------------------------------------------

	public enum TWDSUI_ColorToneAdjustmentMethod
	{
		NoAdjustment,		//!< 色調整しない
		Auto,				//!< 色調整自動
		Custom,				//!< 色調整手動（アプリ側が任意）
		SpecifyMode			//!< 色調整スキャン原稿モード指定
	}

	//------------------------------------------------------------------------
	/// @brief	調整モード定義
	//------------------------------------------------------------------------
	public enum	TWDSUI_ColorToneMode
	{
		Document = 0,		//!< 文字
		Photo,				//!< 写真
		/// <summary>
		/// Count sentinel; a mode added before it grows both default arrays in
		/// TWDSUI_COLORTONESUPPORT and their native size.
		/// </summary>
		ColorToneModeNum	//!< 定義数
	}

	//------------------------------------------------------------------------
	/// @brief	センサタイプ定義
	//------------------------------------------------------------------------
	public enum TWDSUI_DEVICECATEGORY
	{
 		/// <summary>
 		/// Numbered 0 to 3 from LASER; the value travels in
 		/// TWDSUI_SCANNER_CAPABILITIES.deviceCategory.
 		/// </summary>
 		LASER,					//!< レーザー
 		INK,					//!< インクジェット
 		DOCUMENTSCANNER,		//!< ドキュメントスキャナ
 		COBRA					//!< コブラ
	}

	//------------------------------------------------------------------------
	/// @brief	両面スキャンタイプ定義
	//------------------------------------------------------------------------
	public enum TWDSUI_DUPLEXTYPE
	{
        /**
        * 片面
        */
        [Resource("MENU_2SIDED_OFF",0)]SIMPLEX,
        /**
        * 両面（長辺綴じ）
        */
        [Resource("MENU_2SIDED_LONGEDGE",0)]DUPLEX_LONG,
        /**
        *両面（短辺綴じ）
        */
        [Resource("MENU_2SIDED_SHORTEDGE",0)]DUPLEX_SHORT
	}

	/// <summary>
	/// rect is read in the unit given by unit, while TWDSUI_EDGECUTSUPPORT reports its ranges in
	/// millimetres only.
	/// </summary>
	public struct TWDSUI_EDGECUTPARAM							//!< エッジ消去パラメータ
	{
		 public bool					adjust;					//!< エッジ消去実施する／しない
		public TWDSUI_RECT			rect;					//!< 四方方向辺有効エリア
		public TWDSUI_UNITTYPE		unit;					//!< 単位
	}
	public struct TWDSUI_EDGECUTSUPPORT										//!< エッジ消去サポート情報
	{
		 public bool				cap;						//!< 対応しているかどうか
		public TWDSUI_PARAMETERRANGE		leftMm;						//!< mmによる指定
		public TWDSUI_PARAMETERRANGE		rightMm;					//!< mmによる指定
		public TWDSUI_PARAMETERRANGE		topMm;						//!< mmによる指定
		public TWDSUI_PARAMETERRANGE		bottomMm;					//!< mmによる指定
		 public bool				autoSizeOnly;				//!< 自動紙でしか使用できないかどうか
		 public bool				isReversedSignOfDevicePanel;//! デバイスパネルの符号を反転するかどうか
	}

	public struct TWDSUI_EDGEFILLPARAM							//!< エッジ塗りつぶしパラメータ
	{
		 public bool						automatic;					//!< 自動で塗りつぶす際、ONにする
		 public bool				specifiedArea;				//!< 指定エリアの指定の際、ONにする
		public SELECTCOLOR				color;						//!< 塗りつぶす色を指定する
		/// <summary>
		/// Pairs a TWDSUI_RECT with its own unit, the same shape as
		/// TWDSUI_SCANNER_CAPABILITIES.marginSize.
		/// </summary>
		public TWDSUI_MARGINSIZE		margin;						//!< 指定エリアの指定
	}

	public struct TWDSUI_EDGEFILLSUPPORT										//!< エッジ塗りつぶしサポート情報
	{
		 public bool					automatic;				//!< 自動で塗りつぶす際、ONにする
		/// <summary>
		/// Area fill support is reported only for white and black through TWDSUI_FILLCAPABILITY,
		/// while the parameter's color field can name any SELECTCOLOR.
		/// </summary>
		public TWDSUI_FILLCAPABILITY	specifiedArea;			//!< 指定エリアの指定の際、ONにする
	}

	//------------------------------------------------------------------------
	/// @brief	拡張スキャン情報
	/// 
	/// 拡張スキャンのプロファイル分
	//------------------------------------------------------------------------
	public struct TWDSUI_ENHANCEDSCAN
	{
		 /// <summary>
		 /// Groups every enhanced setting for one parameter set. It is embedded by value in
		 /// TWDSUI_SCANNER_PARAMETERS, which repeats up to 64 times per array, so each field added
		 /// here is multiplied across every array message.
		 /// </summary>
		 public bool								autocrop;							//!< 自動プリスキャンして原稿サイズに合わせた面積を取得
		 public bool								deskew;						//!< 原稿の傾きを補正する
 		 public bool								autoRotate;				//!< 原稿の文字の向きを自動判定して０度、９０度、１８０度、２７０度回転
 		 public int									autoRotateLangId;			//!< 読み取る原稿の言語設定（上、左、下、右の文字左右反転及び文章読み取り不具合が発生する原稿対応）
 		 public bool								detectEndOfPage;				//!< エンドオブページリーダーイリージュラー検知
 		 public int									rotateImageAngle;			//!<  画像回転
 		 public int									monoThreshold;				//!< パラメータ
		public TWDSUI_ERRORDIFFUSIONTONEPARAM		diffusionTone;				//!< パラメータ
		public TWDSUI_COLORTONEPARAM				colorTone;					//!< パラメータ
		public TWDSUI_AUTOCOLORLEVELPARAM			autoColorLevel;				//!< パラメータ
		public TWDSUI_ADJUSTMENTPARAM				backgroundRemoval;			//!< パラメータ
        public TWDSUI_SMOOTHINGPARAM                smoothing;                  //!< パラメータ
		public TWDSUI_COLORDROPPARAM				colorDrop;					//!< パラメータ
		public TWDSUI_ADJUSTMENTPARAM				thickText;					//!< パラメータ
		 public bool								dotTextCombine;				//!< パラメータ
		 public bool								blackWhiteInversion;			//!< パラメータ
		public TWDSUI_ADJUSTMENTPARAM				edgeEnhance;				//!< パラメータ
		 public bool								reduceNoise;					//!< パラメータ
		 public bool								moireRemoval;					//!< パラメータ
		public TWDSUI_ADJUSTMENTPARAM				dustRemoval;				//!< パラメータ
		public TWDSUI_REMOVELINEPARAM				lineRemove;					//!< パラメータ
		public TWDSUI_PUNCHHOLEPARAM				punchHoleRemove;			//!< パラメータ
		public IMAGEMERGETYPE						imageMerge;					//!< パラメータ
		public IMAGEDIVIDETYPE						imageDivide;				//!< パラメータ
		public TWDSUI_COMBINEIMAGESPARAM			combineImages;				//!< パラメータ
		 public bool								carriersheet;					//!< パラメータ
		 public bool								plasticcard;					//!< パラメータ
		public TWDSUI_EDGECUTPARAM					edgeCut;					//!< パラメータ
		public TWDSUI_EDGEFILLPARAM					edgeFill;					//!< パラメータ
		public TWDSUI_BLANKREMOVALPARAM				blankRemoval;				//!< 白紙セパレートの結果を格納する
		 public int									xferCount;					//!< 転写回数制御
		public TWDSUI_CONTINUOUSSCANPARAM			continuousScan;				//!< パラメータ
		 public bool								quietMode;					//!< 静音モード
 		 public bool								multifeedDetect;				//!< マルチフィード検知
		public TWDSUI_BARCODEPARAMETER				detectBarcode;				//!< パラメータ
		public TWDSUI_PATCHCODEPARAMETER			detectPatchcode;			//!< パラメータ
		 /// <summary>
		 /// The 1–100 range exists only in the comment; the field is a plain int.
		 /// </summary>
		 public int									jpegQuality;				//!< パラメータ（デバイス側がJPEG圧縮する場合の圧縮率 1-100)
		 public bool								iccProfile;					//!< カラーマッチング（手動）の有効化
 		public ADJUSTIMAGETYPE						adjustImageType;			//!< カラーマッチングの方式
 		public COLORSYNCINTENT						colorSyncIntent;			//!< カラーマッチングのプロファイル
		/// <summary>
		/// Profile name buffer of MAX_COLORSYNC_PROFILE_NAME (100), so at most 99 characters plus
		/// the null are sent.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_COLORSYNC_PROFILE_NAME)]
		public string								colorSyncProfile;			//!< 選択中の参照プロファイル名
	}

	//------------------------------------------------------------------------
	/// @brief	誤差拡散調整１パラメータ構造体
	//------------------------------------------------------------------------
	public struct TWDSUI_ERRORDIFFUSIONTONEPARAM
	{
		 public int				brightness;				//!< 明るさ
		 public int				contrast;				//!< コントラスト
	}

	//------------------------------------------------------------------------
	/// @brief	誤差拡散調整サポート
	//------------------------------------------------------------------------
	//値データ「x」は、「y」以上をサポートした場合、足りない分に対し、トーン値への未使用分は設定しない。
	public struct TWDSUI_ERRORDIFFUSIONTONESUPPORT
	{
		 public bool							cap;						//!< 使用可能かどうか
		public TWDSUI_PARAMETERRANGE		brightness;					//!< 明るさの可能値
		public TWDSUI_PARAMETERRANGE		contrast;					//!< コントラストの可能値
	}

	public struct TWDSUI_FILLCAPABILITY							//!< 個別エリアの塗りつぶし対応有無
	{
		 public bool				cap;					//!< 対応しているかどうか
		 public bool				white;					//!< 白色の対応有無
		 public bool				black;					//!< 黒色の対応有無
	}

	/// <summary>
	/// VERTICAL is 0 and HORIZONTAL is 1; the third member, value 2, combines both.
	/// </summary>
	public enum TWDSUI_LINEDIRECTION
	{
		VERTICAL,
		HORIZONTAL,
		VERTICAL_HORIZONAL
	}

	//------------------------------------------------------------------------
	/// @brief	長尺紙情報構造体
	//------------------------------------------------------------------------

	public struct TWDSUI_LONGPAPER
	{
 		/// <summary>
 		/// Maximum length is always in inches, whatever unit other fields use.
 		/// </summary>
 		public UInt32			maxLengthInch;			//!< 最大給紙可能長さ(INCH単位)
 		public UInt32			maxResolution;			//!< 最大解像度
 		public bool				duplexEnabled;			//!< 両面可能か？
	}

	//------------------------------------------------------------------------
	/// @brief	マージン設定範囲
	//------------------------------------------------------------------------
	public enum TWDSUI_MARGINCAP
	{
 		FIXED_VALUE,					//!< 固定
 		VARIABLE_VALUE					//!< フリー入力
	}

	public struct TWDSUI_MARGINSIZE								//!< 単位、矩形情報
	{
		 public TWDSUI_RECT		rect;
		 public TWDSUI_UNITTYPE	unit;
    };

	public struct TWDSUI_MOIREREMOVALSUPPORT									//!< モアレジェクトサポート
	{
		 public bool							cap;					//!< 対応しているかどうか
		 public UInt32							maxResolution;			//!< 対応する最大解像度
	}

	//------------------------------------------------------------------------
	/// @brief	給紙口定義
	/// 
	/// 給紙口定義
	/// ドライバからの送信パラメータではない
	/// 常にTriplet( TW_PASERSOURCE::NORMAL ) 指示とする。
	//------------------------------------------------------------------------
	public enum TWDSUI_PAPERSOURCESELECT
	{
		/// <summary>
		/// SOURCEAUTO is explicitly 0; FLATBED, ADF and CARDSLOT follow as 1 to 3.
		/// </summary>
		SOURCEAUTO = 0,	//!< 自動
		FLATBED,		//!< プラテン
		ADF,			//!< ADF
		CARDSLOT		//!< カードスロット
	}

	//------------------------------------------------------------------------
	/// @brief	用紙種別定義エントリ数
	//------------------------------------------------------------------------
	public enum TWDSUI_PAPERTYPE
	{
        /**
        * 自動
        */
        [Resource("MENU_DOC_AUTO",0)]AUTOSIZE=0,
        /**
        * A4
        */
        A4=1,
        /**
        * LETTER
        */
        LETTER=2,
        /**
        * LEGAL
        */
        LEGAL=3,
        /**
        * A3
        */
        A3=4,
        /**
        * LEDGER
        */
        LEDGER=5,
        /**
        * JIS-B4
        */
        JISB4=6,
        /**
        * JIS-B5
        */
        JISB5=7,
        /**
        * A5
        */
        A5=8,
        /**
        * JIS-B6
        */
        JISB6=9,
        /**
        * A6
        */
        A6=10,
        /**
        * EXECUTIVE
        */
        EXECUTIVE=11,
        /**
        * PHOTO
        */
        PHOTO=12,
        /**
        * INDEXCARD
        */
        INDEXCARD=13,
        /**
        * PHOTOL
        */
        PHOTOL=14,
        /**
        * PHOTO2L
        */
        PHOTO2L=15,
        /**
        * POSTCARD
        */
        POSTCARD=16,
        /**
        * POSTCARD2
        */
        POSTCARD2=17,
        /**
        * BISINESSCARD90×60mm
        */
        BCARD90X60=18,
        /**
        * BISINESSCARD60×90mm
        */
        BCARD60X90=19,
        /**
        * FOLIO
        */
        FOLIO=20,
        /**
        * MEXICANLEGAL
        */
        MEXICANLEGAL=21,
        /**
        * INDIALEGAL
        */
        INDIALEGAL=22,
        /**
        * LONG
        */
        [Resource("INFO_EXCLUSIVE_PARTS_LONGPAPER", 0)]
        LONGPAPER_NARROW = 23,
        /**
        * LONG
        */
        [Resource("INFO_EXCLUSIVE_PARTS_LONGPAPER",0)]LONGPAPER_WIDE=24,
        /**
        * デバイスMAX
        */
        DEVICEMAX=25,
        /**
        * ユーザー定義サイズ
        */
        CUSTOMSIZE=26,
        /**
        * 定義数
        */
        TWDSUI_PAPERTYPENUM=27,
	}


	//------------------------------------------------------------------------
	/// @brief	パラメータレンジ構造体
	//------------------------------------------------------------------------

	public struct TWDSUI_PARAMETERRANGE
	{
 		/// <summary>
 		/// min, max and def are signed ints, and nothing in the type keeps def within [min, max];
 		/// code presenting a range has to clamp it itself.
 		/// </summary>
 		public int		min;								//!< 最小値
 		public int		max;								//!< 最大値
 		public int		def;								//!< デフォルト値
	}

	/// <summary>
	/// The same triple as TWDSUI_PARAMETERRANGE with a leading cap flag, written out flat rather
	/// than nesting that struct. Natively that is a 4-byte bool followed by three ints.
	/// </summary>
	public struct TWDSUI_PARAMETERRANGESUPPORT									//!< パラメータレンジ情報
	{
		 public bool			cap;										//!< 対応しているかどうか
 		 public int				min;										//!< 最小値
 		 public int				max;										//!< 最大値
 		 public int				def;										//!< デフォルト値
	}

	public struct TWDSUI_PATCHCODEPARAMETER				//!< 画像外パッチ情報の読み取り
	{
		 public bool	execute;		//!< パッチ情報の読み取り

		/// <summary>
		/// Seven slots, one per PATCHCODE_TYPE value below the sentinel.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (Int32)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
		public PATCHCODE_TYPE[] types;	//!< パッチ情報の種類
        public ushort typesNum;//現在不使用　バーコードと合わせてある
	}

	public struct TWDSUI_PATCHCODESUPPORT					//!< パッチ情報サポート
	{
		 public bool	cap;		//!< 対応しているかどうか
 		 public byte	supportedTypeNum;		//!< 対応しているパッチ情報の数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (Int32)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
		public PATCHCODE_TYPE[] types;	//!< 対応しているパッチ情報
	}

	//------------------------------------------------------------------------
	/// @brief	パラメータレンジ構造体
	//------------------------------------------------------------------------
	public struct TWDSUI_POSSIBLERANGE
	{
 		/// <summary>
 		/// Only bounds, no default, unlike TWDSUI_PARAMETERRANGE.
 		/// </summary>
 		public int			min;								//!< 最小値
 		public int			max;								//!< 最大値
	}

	public struct TWDSUI_PUNCHHOLEPARAM							//!< 穿孔穴除去パラメータ
	{
		 public bool					remove;					//!< 穿孔穴除去を実施／実施しない
		public SELECTCOLOR		fillColor;				//!< 塗りつぶし色　0：白　他色は拡張
	}

	public struct TWDSUI_PUNCHHOLESUPPORT										//!< 穿孔穴除去サポート
	{
		 public bool					cap;					//!< 対応しているかどうか
		 public bool					white;					//!< 白色が対応しているかどうか
		 public bool					nearbyColor;			//!< 近傍色が対応しているかどうか
	}

	/// <summary>
	/// Signed ints in left, top, right, bottom order, which fixes the native field order.
	/// </summary>
	public struct TWDSUI_RECT
	{
		 public int		left;
		 public int		top;
		 public int		right;
		 public int		bottom;
    }

	public struct TWDSUI_REMOVELINEPARAM							//!< ライン消去パラメータ
	{
		 public bool							lineRemove;					//!< ライン消去実施／実施しない
		public TWDSUI_LINEDIRECTION			direction;					//!< ライン方向
		public UInt32							minLength;					//!< ライン最小長さ
		public UInt32							dashedLength;				//!< 除去処理 点線長さ
		public TWDSUI_UNITTYPE				unit;						//!< 単位
	}

	public struct TWDSUI_REMOVELINESUPPORT										//!< ライン消去サポート
	{
		 public bool							cap;						//!< 対応しているかどうか
		public TWDSUI_LINEDIRECTION			directionDef;				//!< ライン方向デフォルト
		public TWDSUI_PARAMETERRANGE			minLengthMm;				//!< mmによる指定
		public TWDSUI_PARAMETERRANGE			dashedLengthMm;				//!< mmによる指定
		public TWDSUI_PARAMETERRANGE			minLengthInch;				//!< INCHによる指定
		public TWDSUI_PARAMETERRANGE			dashedLengthInch;			//!< INCHによる指定
	}

	/// <summary>
	/// Origin plus extent rather than two corners, so the right edge is offsetX + width in the
	/// given unit.
	/// </summary>
	public struct TWDSUI_SCANAREA
	{
		 public UInt32			offsetX;
		 public UInt32			offsetY;
		 public UInt32			width;
		 public UInt32			height;
		 public TWDSUI_UNITTYPE	unit;
	}

	public struct TWDSUI_SCANAREAINFO
	{
		public TWDSUI_PAPERTYPE			papertype;			//!< 用紙サイズタイプ
		public TWDSUI_CUSTOMPAPERINFO	userPaper;			//!< ユーザー指定サイズ
		 public bool					areaSelected; 		//!< 外部指定用矩形有効
		public TWDSUI_SCANAREA			selectArea;			//!< スキャン矩形面積
 		 public bool					landscapeScan;		//!< スキャンが横方向である指定 用紙選択が 0,90,180,270のいずれかの場合は、設定する
	}

	//------------------------------------------------------------------------
	/// @brief	スキャナケーパビリティ送信データ構造体
	//------------------------------------------------------------------------
	public struct TWDSUI_SCANNER_CAPABILITIES
	{
		/// <summary>
		/// An int, wide enough for the SCANNER_COMMAND_VERSION values 257 through 268.
		/// </summary>
		public int				commandVersion;			//!< この情報を生成するコマンドのバージョン
		public TWDSUI_DEVICECATEGORY	deviceCategory;			//!< センサタイプ
		public TWDSUI_SUPPORTPAPERSOURCES	supportPaperSource;		//!< サポート給紙口
		/// <summary>
		/// Eleven fixed slots with no count field beside them, unlike colorTypeList and paperTypes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = TWDSUI_RESOLUTIONMAXNUM)]
		public UInt32[]				resolutionList;			//!< 解像度サポートリスト
		/// <summary>
		/// colorTypeNum is unsigned and pairs with the 6-slot colorTypeList, so cap it at 6 before
		/// looping.
		/// </summary>
		public UInt32				colorTypeNum;			//!< 設定可能カラー数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (Int32)(TWDSUI_COLORTYPE.TWDSUI_COLORTYPENUM))]
		public TWDSUI_COLORTYPE[]	colorTypeList;			//!< 設定可能なカラー
		/// <summary>
		/// paperNum pairs the same way with the 27-slot paperTypes array.
		/// </summary>
		public UInt32				paperNum;				//!< サポート用紙数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (Int32)(TWDSUI_PAPERTYPE.TWDSUI_PAPERTYPENUM))]
		public TWDSUI_PAPERTYPE[]	paperTypes;				//!< サポート用紙リスト
		public TWDSUI_LONGPAPER	longPaper;			//!< 長尺紙情報
		public UInt32					autoSizeMaxResolution;	//!< 自動原稿最大読み取り解像度（標準は600）
		public TWDSUI_PAPERSIZE		maxPaperSizes;			//!< 塗りつぶしを使用できる最大サイズ
		[MarshalAs(UnmanagedType.Struct)]
		 public TWDSUI_MARGINSIZE		marginSize;				//!< マージン指定範囲
		 public bool			duplex;					//!< 両面の可否
		 public bool			autoCrop;				//!< 自動トリミングの可否
		public TWDSUI_AUTODESKEWSUPPORT		deskew;					//!< デスキューのサポート
		 public bool			autoRotate;				//!< 自動回転の可否
		 public bool			deteceEndOfPage;			//!< 耐ページ検出機能の可否
		 public bool			rotateImage;				//!< 画像回転（0、90、180、270）の指定を可能とする
		public TWDSUI_PARAMETERRANGESUPPORT			monoThreshold;			//!< 白黒２値基本の白黒しきい値サポート値
		public TWDSUI_ERRORDIFFUSIONTONESUPPORT	diffusionTone;			//!< 誤差拡散のトーン値サポート値
		public TWDSUI_COLORTONESUPPORT				colorTone;				//!< トーン値サポート情報
		public TWDSUI_AUTOCOLORLEVELSUPPORT			autoColorLevel;			//!< 自動カラーレベルサポート値
		public TWDSUI_BACKGROUNDREMOVALSUPPORT		backgroundRemoval;		//!< 背景除去サポート値
		public TWDSUI_SMOOTHINGSUPPORT       smoothing;       //!< スムージングサポート値
		 public bool			colorDrop;				//!< ドロップカラーの可否
		public TWDSUI_PARAMETERRANGESUPPORT		thickText;				//!< 文字強調情報
		 public bool			dotTextCombine;			//!< 細線化設定の可否( True:可 , False:不可 )
		 public bool			blackWhiteInversion;		//!< 白黒反転の可否
		public TWDSUI_PARAMETERRANGESUPPORT		edgeEnhance;			//!< エッジ強調情報
		 public bool			reduceNoise;			//!< スペックル除去情報
		public TWDSUI_MOIREREMOVALSUPPORT			moireRemoval;			//!< モアレ除去情報
		public TWDSUI_PARAMETERRANGESUPPORT		dustRemoval;			//!< 埃除去情報
		public TWDSUI_REMOVELINESUPPORT				lineRemove;				//!< ライン除去情報
		public TWDSUI_PUNCHHOLESUPPORT				punchHoleRemove;		//!< 穿孔穴除去情報
		 public bool			imageMerge;				//!< 画像合成サポート値
		 public bool			imageDivide;				//!< 画像分割サポート値
		 public bool			combineImages;			//!< 複数画像結合の可否
 		 public bool			carrierSheet;			//!< 特殊原稿（キャリアシート）の可否
        public bool plasticCard;			//!< 特殊原稿（プラスチック）の可否
		public TWDSUI_EDGECUTSUPPORT				edgeCut;				//!< エッジ消去サポート値
		public TWDSUI_EDGEFILLSUPPORT				edgeFill;				//!< エッジ塗りつぶしサポート値
		public TWDSUI_BLANKREMOVALSUPPORT			blankRemoval;			//!< 白紙セパレートサポート値
		/// <summary>
		/// Here xferCount is a support level, while TWDSUI_ENHANCEDSCAN.xferCount is an int.
		/// </summary>
		public XFERCOUNTSYSTEM		xferCount;				//!< 転写回数制御のサポートレベル
		public TWDSUI_CONTINUOUSSCANSUPPORT		continuousScan;			//!< 継続スキャンサポート情報
		 public bool			quietMode;				//!< 静音モードの可否
 		 public bool			multifeedDetect;			//!< マルチフィードの可否
		public TWDSUI_BARCODESUPPORT				detectBarcode;			//!< バーコード情報
		public TWDSUI_PATCHCODESUPPORT				detectPatchcode;		//!< パッチコード情報
		 public bool			jpegQuality;			//!< 画質（圧縮率）の可否
		 public bool			colorProfile;			//!< 色変換（ICCプロファイル）対応の可否
	}

	public struct TWDSUI_SCANNER_PARAMETERS					//!< スキャナーパラメータ
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = TWDSUI_MAXPARAMETERNAME)]
		public string						name;							//!< 名前
		 public UInt32					resolution;						//!< 解像度
  
		public TWDSUI_COLORTYPE			colortype;						//!< カラー
		public TWDSUI_SCANAREAINFO	scanAreaInfo;					//!< スキャン矩形面積、用紙サイズ、回転角度
		public TWDSUI_AXIS				previewImageSizePix;			//!< プレビューサイズ
		public int						brightness;						//!< 明るさ<100%に正規化>
		public int						contrast;						//!< コントラスト<100%に正規化>
		/// <summary>
		/// TWDSUI_DUPLEXTYPE has no explicit values, so SIMPLEX is 0 and a zeroed set is simplex.
		/// </summary>
		public TWDSUI_DUPLEXTYPE		duplextype;						//!< 両面スキャン種別
		public TWDSUI_PAPERSOURCESELECT	paperSource;					//!< 給紙口選択
		public TWDSUI_ENHANCEDSCAN		enhanced;						//!< 拡張スキャンパラメータ群
	}

	/// <summary>
	/// num and selectIndex are plain ints over 64 fixed slots (TWDSUI_MAXPARAMETERARRAY); indexing
	/// param with selectIndex throws once it reaches 64.
	/// </summary>
	public struct TWDSUI_SCANNER_PARAMETERS_ARRAY
	{
		public int num;
		public int selectIndex;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = TWDSUI_MAXPARAMETERARRAY)]
		public TWDSUI_SCANNER_PARAMETERS[] param;
	}

	/// <summary>
	/// Like TWDSUI_SCANNER_PARAMETERS_ARRAY but with 10 slots and no selectIndex.
	/// </summary>
	public struct TWDSUI_SCANNER_PRESET_ARRAY					//!< スキャナパラメータ構造体配列
	{
		 public int num;										//!< 配列の数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = TWDSUI_MAXPRESETNUM)]
		 public TWDSUI_SCANNER_PARAMETERS[] param;							//!< 配列の格納先
	}

	/// <summary>
	/// PRESET is 0, so a zeroed message carries PRESET.
	/// </summary>
	public enum TWDSUI_SELECTPARAMTYPE
	{
		PRESET,
		PROFILE
	};

	public struct TWDSUI_SMOOTHINGPARAM							//!< スムージング
	{
		 public bool		bleedThrough;							//!< 裏写り除去（スムージング機能パトライト冠モード）の有効
		 public bool		backgroundRemoval;						//!< 背景除去（スムージング機能の背景除去機能）の有効
		 public int		level;									//!< スムージングレベルモード＆レベル
	}

	public struct TWDSUI_SMOOTHINGSUPPORT						//!< スムージング
	{
		 public bool					bleedThroughCap;		//!< 裏写り除去（スムージング機能パトライト冠モード）の有効サポート
		 public bool					removeBackgroundCap;	//!< 背景除去（スムージング機能の背景除去機能）の有効サポート
		public TWDSUI_PARAMETERRANGE	level;					//!< スムージングレベルモード＆レベルのサポート
	}

	public struct TWDSUI_SUPPORTADJUSTLEVEL										//!< 値によるサポート状態
	{
		 public bool	cap;										//!< 対応しているかどうか
		 public int		level;										//!< 対応しているレベル
	}

	/// <summary>
	/// Four independent flags, with ADF simplex and ADF duplex reported separately.
	/// </summary>
	public struct TWDSUI_SUPPORTPAPERSOURCES						//!< サポート給紙口
	{
		 public bool	flatbed;									//!< プラテン
		 public bool	adfSimplex;									//!< ADF片面
		 public bool	adfDuplex;									//!< ADF両面
		 public bool	cardslot;									//!< カードスロット
	}



	/// <summary>
	/// 単位
	/// </summary>
	public enum TWDSUI_UNITTYPE
	{
		/// <summary>
		/// INCH = 0, MM = 1, PIXEL = 2; tblPaperList uses only INCH and MM.
		/// </summary>
		INCH,
		MM,
		PIXEL
	}
	public struct UPDATEAUTOCONTINUOUS_PARAM
	{
		public int commandId;
		public int remainingTime;
	}
	/// <summary>
	/// percentage is a plain int, so a display should clamp it into 0–100 before drawing.
	/// </summary>
	public struct UPDATEPROGRESSBAR_PARAM
	{
		public int commandId;
        public int percentage;
        public int pageNum;
	}
	/// <summary>
	/// NOXFERCOUNT is 0, so a zeroed capability reports no transfer-count support.
	/// </summary>
	public enum XFERCOUNTSYSTEM											//!< 転写回数制御のサポートレベル
	{
		NOXFERCOUNT,													//!< サポートしない
		ONESHEETXFERCOUNTONLY,											//!< 1SheetXferCountのサポート
		MULTISHEETXFERCOUNT												//!< MultiSheetXferCountのサポート
	}
#endregion
    }
}
