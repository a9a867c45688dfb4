/*
 * Declares the shared vocabulary exchanged between a scanner data source and its UI: integer
 * command ids for requests and responses, error and info codes, language, rotation, date-time,
 * digit and font-style constants, command-line prefixes, a preset-name map and a paper-size table.
 * The structs carry no StructLayout attribute, so they are laid out sequentially when marshaled,
 * and field order, field types and every MarshalAs SizeConst together fix the byte image each side
 * reads. Each command parameter struct opens with an int commandId and nests the capability and
 * setting structs defined further down. Enums tagged with Resource and MappingId attributes carry,
 * per member, a resource key and one of the integer constants declared at the top.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TwDsUiSample
{
    public static class TwUiIfDefines
    {
        /// <summary>
        /// Main-dialog requests use the small values 1 to 5. None of the request ids, including the
        /// 0x01xx and 0x02xx groups below, has bit 0x00010000 set, so that bit alone separates them
        /// from the response ids further down.
        /// </summary>
        public const int DSUI_CMD_SHOWMAINDIALOG =     1;
        public const int DSUI_CMD_ENDPROCESS =         2;
        public const int DSUI_CMD_SHOWPREVIEWIMAGE=    3;
        public const int DSUI_CMD_DISABLEMAINDIALOG=   4;
        public const int DSUI_CMD_ENABLEMAINDIALOG=    5;

        /// <summary>
        /// The second byte groups commands by dialog: 0x01 for the progress bar and 0x02 for the
        /// message-box family. The low byte numbers the operations within a group, so 0x00000102 is
        /// the second progress-bar operation. The responses reuse the same grouping:
        /// DSUI_CMD_PROGRESSBARCANCELPRESSED is 0x00010101 and DSUI_CMD_MESSAGEBOXCLOSED is
        /// 0x00010201.
        /// </summary>
        public const int DSUI_CMD_SHOWPROGRESSBAR =         0x00000101;  //プログレスバー表示要求コマンド
        public const int DSUI_CMD_UPDATEPROGRESSBAR =       0x00000102;  //プログレスバー更新要求コマンド
        public const int DSUI_CMD_CLOSEPROGRESSBAR =        0x00000103;  //プログレスバー終了要求コマンド

        public const int DSUI_CMD_SHOWMESSAGEBOX =          0x00000201;  //メッセージボックス表示要求コマンド
        public const int DSUI_CMD_SHOWSCANRESULT =          0x00000202;  // スキャン結果確認ダイアログ表示要求コマンド
        public const int DSUI_CMD_CLOSEMESSAGEBOX =         0x00000203;  //メッセージボックス終了要求コマンド
        public const int DSUI_CMD_SHOWAUTOCONTINUOUS =      0x00000204;  // スキャン自動継続ダイアログ表示要求コマンド
        public const int DSUI_CMD_UPDATEAUTOCONTINUOUS =    0x00000205;  // スキャン自動継続ダイアログ更新要求コマンド

        /// <summary>
        /// Every response id from here down has bit 0x00010000 set. The button responses 0x00010001
        /// to 0x00010004 reuse the low values 1 to 4 of the main-dialog requests.
        /// DSUI_CMD_COMMAND_PROC_END is 0x00010000 + 0x1000, which lies outside both the 0x01xx and
        /// the 0x02xx group.
        /// </summary>
        public const int DSUI_CMD_SCANSTARTPRESSED =        0x00010001;  //「スキャン開始」ボタン押下応答コマンド
        public const int DSUI_CMD_PRESCANSTARTPRESSED =     0x00010002;  //「プレスキャン」ボタン押下応答コマンド
        public const int DSUI_CMD_MAINDIALOGOKPRESSED =     0x00010003;  // メインUI画面のOKボタン押下応答コマンド
        public const int DSUI_CMD_MAINDIALOGCLOSEPRESSED =  0x00010004;  // メインUI画面のCloseボタン押下応答コマンド

        public const int DSUI_CMD_PROGRESSBARCANCELPRESSED =0x00010101;  //プログレスバーダイアログキャンセルボタン押下応答コマンド

        public const int DSUI_CMD_MESSAGEBOXCLOSED =        0x00010201;  //メッセージボックスダイアログ閉じた応答コマンド
        public const int DSUI_CMD_COMMAND_PROC_END =        0x00011000;  //コマンド処理終了コマンド

        /// <summary>
        /// These ids share the int type of the commandVersion fields in TWDSUI_SCANNER_CAPABILITIES
        /// and SHOWMESSAGEBOX_PARAM. The list is not contiguous: it jumps from 0x0102 to 0x010A and
        /// from 0x010C to 0x0110. A range test over versions therefore also covers numbers with no
        /// constant here, whereas an equality test against a named constant matches exactly one
        /// device family.
        /// </summary>
        public const int SCANNER_COMMAND_VERSION_DL =  0x0101;
        public const int SCANNER_COMMAND_VERSION_ADS2 = 0x0102;
        public const int SCANNER_COMMAND_VERSION_ECL = 0x010A;
        public const int SCANNER_COMMAND_VERSION_CDS2= 0x010B;
        public const int SCANNER_COMMAND_VERSION_MDS3 =0x010C;
        public const int SCANNER_COMMAND_VERSION_ADS4 =0x0110;
        public const int SCANNER_COMMAND_VERSION_FCL = 0x0111;
        public const int SCANNER_COMMAND_VERSION_EL =  0x0112;

        /// <summary>
        /// These sizes fix marshaled buffers. TWDSUI_RESOLUTIONMAXNUM sizes resolutionList, and
        /// TWDSUI_MAXPRESETNUM and TWDSUI_MAXPARAMETERARRAY size the preset and parameter arrays.
        /// TWDSUI_MAXPARAMETERNAME and TWDSUI_MAXCUSTOMPAPERNAME size the name strings,
        /// TWDSUI_MAXCUSTOMPAPERS the custom paper list, MAX_PATH the preview file path and
        /// MAX_COLORSYNC_PROFILE_NAME the profile name. Changing one moves every field after it in
        /// the containing struct, so both ends of an exchange must use the same values.
        /// </summary>
        public const int TWDSUI_RESOLUTIONMAXNUM =  11;
        public const int TWDSUI_MAXPRESETNUM = 10     ;
        public const int TWDSUI_MAXPARAMETERARRAY = 64;
        public const int TWDSUI_MAXPARAMETERNAME  = 66;
        public const int TWDSUI_MAXCUSTOMPAPERS =  100;
        public const int TWDSUI_MAXCUSTOMPAPERNAME= 66;
        public const int MAX_PATH =   260;
        public const int MAX_COLORSYNC_PROFILE_NAME =  100;
        public const int AUTOCONTINUOUS_MAXARRAYNUM = 10;
        /*
        *  実行パラメータによる言語切替
        *   Name:はアプリケーション名（システムへ残るアプリケーション名をオーバーライド）
        *   Lang:はUI言語切替
        *   Lang:X...Xはリソース文字列に対応するXX=LCIDとする。
        */
        public const string EXEPARAM_NAME =  "Name:";
        /// <summary>
        /// Each prefix ends in a colon, so the value follows it in the same argument, for example
        /// "Lang:" directly followed by a number. No prefix is the start of another ("Name:",
        /// "DsUi:", "UiDs:", "Lang:", "IsMetric:"), so a StartsWith test on one argument matches at
        /// most one of them.
        /// </summary>
        public const string EXEPARAM_DSUIPIPENAME =  "DsUi:";
        public const string EXEPARAM_UIDSPIPENAME =   "UiDs:";
        public const string EXEPARAM_LANGID   =    "Lang:"; // UI言語値
        public const string EXEPARAM_ISMETRIC =    "IsMetric:";

        /// <summary>
        /// These are the values placed in the MappingId attributes of DOCUMENTLANGUAGE and
        /// DOCUMENTLANGUAGE_CSDK. They come in two magnitudes: four- or five-digit numbers such as
        /// 1033 or 14337, and small numbers such as 7 or 17. A value from outside must therefore be
        /// in the same form to compare equal. The two enums pick different English entries:
        /// DOCUMENTLANGUAGE.ENG carries BRLANG_UKENG (2057), while DOCUMENTLANGUAGE_CSDK.ENG
        /// carries BRLANG_USENG (1033).
        /// </summary>
        public const int BRLANG_USENG            =(1033); // English
        public const int BRLANG_UKENG            =(2057); // English
        public const int BRLANG_FRC              =(3084); //Canadian French
        public const int BRLANG_FRE              =(1036);
        public const int BRLANG_GER              =(7);
        public const int BRLANG_ITA              =(16);
        public const int BRLANG_SPA              =(10);
        public const int BRLANG_POR              =(0x0816); //Portgueseは2070
        public const int BRLANG_PTB              =(1046);
        public const int BRLANG_DUT              =(19);
        public const int BRLANG_NOR              =(20);
        public const int BRLANG_SWE              =(29);
        public const int BRLANG_DAN              =(6);
        public const int BRLANG_FIN              =(11);
        public const int BRLANG_IND              =(33);
        public const int BRLANG_RUS              =(25);
        public const int BRLANG_BUL              =(2);
        public const int BRLANG_UKR              =(34);
        public const int BRLANG_CZE              =(5);
        public const int BRLANG_HUN              =(14);
        public const int BRLANG_POL              =(21);
        public const int BRLANG_ROM              =(24);
        public const int BRLANG_SVK              =(27);
        public const int BRLANG_SLV              =(36);
        public const int BRLANG_SRL              =(0x081A); //SerbiaはLatinが2074
        public const int BRLANG_HRV              =(0x041A); //Croatianは1050
        public const int BRLANG_TRK              =(31);
        public const int BRLANG_ARU              =(14337);
        public const int BRLANG_VIT              =(42);
        public const int BRLANG_THA              =(30);

        public const int BRLANG_SCH              =(2052);
        public const int BRLANG_TCH              =(1028);
        public const int BRLANG_KOR              =(18);
        public const int BRLANG_JPN              =(17);

        //
        // エラー要因定数
        //
        public const int TWERR_NOLIBRARY                =   0x0001; // ライブラリが入っていない
        /// <summary>
        /// Codes are grouped by their high byte into 0x00xx, 0x01xx, 0x02xx and 0x08xx. In the
        /// 0x00xx group the numbers run from 0x0001 to 0x0008 and resume at 0x000a through 0x000c.
        /// </summary>
        public const int TWERR_DOTNET                   =   0x0002; // .netFWErr
        public const int TWERR_MEMLOW                   =   0x0003; // MemLow（DsUi.exe内で確保できない）
        public const int TWERR_SIZETOOLARGE             =   0x0004; // SizeLow（DsUi.exe内で確保できない）
        public const int TWERR_DISKACCESS               =   0x0005; // DiskAccessErr
        public const int TWERR_ALLBLANK                 =   0x0006; // 全白ページ
        public const int TWERR_IMGPROC                  =   0x0007; // ImageProcessそのたエラー
        public const int TWERR_DUPSCN_CROP              =   0x0008; // 2枚読みAutocrop
        public const int TWERR_MAXPROFILENUM            =   0x000a; // 最大読取設定数エラー

        public const int TWERR_MAXCUSTOMSIZENUM         =   0x000b; // 最大登録数エラー
        public const int TWERR_DOCUMENTTOOLONG          =   0x000c; // ユーザ定義用紙が長い

        /// <summary>
        /// The 0x01xx run is contiguous from 0x0101 to 0x0107, and the 0x02xx run from 0x0201 to
        /// 0x020F. A code's group is therefore code &gt;&gt; 8 (1 or 2) and its position is code
        /// &amp; 0xFF. For example, TWERR_MULTIFEED (0x0202) gives group 2, position 2.
        /// </summary>
        public const int TWERR_CONNECT                  =   0x0101;
        public const int TWERR_UNKNOWNDATA              =   0x0102;
        public const int TWERR_NODOC                    =   0x0103;
        public const int TWERR_NOCARD_CDS               =   0x0104;
        public const int TWERR_WRONG_SWITCH             =   0x0105;
        public const int TWERR_BOTHDOC                  =   0x0106;
        public const int TWERR_TOOLONGDOCUMENT          =   0x0107; // 長尺紙

        public const int TWERR_DOCJAM                   =   0x0201;
        public const int TWERR_MULTIFEED                =   0x0202;
        public const int TWERR_CVROPEN                  =   0x0203;
        public const int TWERR_ADFCOVER                 =   0x0204;
        public const int TWERR_DEVBUSY                  =   0x0205;
        public const int TWERR_DEVMEM                   =   0x0206;
        public const int TWERR_SECURELOCK               =   0x0207;
        public const int TWERR_SECURELOCK2              =   0x0208;
        public const int TWERR_CARDJAM_CDS              =   0x0209;
        public const int TWERR_DUPLEX_TOOLARGE          =   0x020A;
        public const int TWERR_AUTOSTARTSCANMODE        =   0x020B;
        public const int TWERR_OVERLOADED               =   0x020C;
        /// <summary>
        /// 0x20D, 0x20E and 0x20F are written with three hex digits but equal 0x020D to 0x020F.
        /// They continue the 0x02xx run straight after TWERR_OVERLOADED (0x020C).
        /// </summary>
        public const int TWERR_LOWBATTERY               =   0x20D;
        public const int TWERR_DOCUMENT_REMAIN_IN_ADF   =   0x20E;
        public const int TWERR_NON_SEPARABLE_MODE       =   0x20F;

        /// <summary>
        /// TWINFO_CONTINUOUSSCAN (0x0801) shares the 0x08xx group with TWERR_OTHER (0x0800). A test
        /// such as code &gt;= 0x0800 matches both, so the informational code can only be told apart
        /// by its exact value.
        /// </summary>
        public const int TWERR_OTHER                    =   0x0800;
        public const int TWINFO_CONTINUOUSSCAN          =   0x0801; // 自動継続スキャン

        /// <summary>
        /// HELPFILEEXTNAM already contains the leading dot, so concatenating LANGHELPFILENAME and
        /// HELPFILEEXTNAM gives "TwHelp.chm" with no separator added. LANGFILEFOLDER is a bare
        /// relative folder name and resolves against whatever base directory it is combined with.
        /// </summary>
        public const string LANGFILEFOLDER = "Lang";
        public const string LANGHELPFILENAME = "TwHelp";
        public const string HELPFILEEXTNAM=".chm";

        //
        // 回転角度
        //
        public const int TWAIN_ROT0      = 0;
        /// <summary>
        /// Values 0 to 3 count quarter turns, so value × 90 gives the angle in each name:
        /// TWAIN_ROT270 is 3, and 3 × 90 = 270. TWAIN_ROTAUTO (999) lies far outside that range, so
        /// any arithmetic on these codes has to handle it first.
        /// </summary>
        public const int TWAIN_ROT90     = 1;
        public const int TWAIN_ROT180    = 2;
        public const int TWAIN_ROT270    = 3;
        public const int TWAIN_ROTAUTO   = 999;

        //
        // 日時の種類
        //
        public const int DATETIME_NONE       = 1;
        /// <summary>
        /// These start at 1, one above the matching DATETIMETYPE member, which starts at 0.
        /// DATETIMETYPE.DateOnly is 1 but carries DATETIME_DATE (2) in its MappingId, so casting
        /// the enum to int does not produce these codes.
        /// </summary>
        public const int DATETIME_DATE       = 2;
        public const int DATETIME_TIME       = 3;
        public const int DATETIME_DATETIME   = 4;

        //
        // 文字の向き
        //
        public const int GEDREES_NOMAL   = 1;
        /// <summary>
        /// These are numbered 1 to 6 in the order TEXTDIRECTION lists its members, while
        /// TEXTDIRECTION starts at 0. Each enum member is therefore one less than the code in its
        /// MappingId: Direction_CW_45degrees is 4 and carries GEDREES_CW_45 (5).
        /// </summary>
        public const int GEDREES_180     = 2;
        public const int GEDREES_CW_90   = 3;
        public const int GEDREES_CCW_90  = 4;
        public const int GEDREES_CW_45   = 5;
        public const int GEDREES_CCW_45  = 6;

        //
        // カウンタ桁数
        //
        public const int DIGIT1 = 1;
        /// <summary>
        /// Each DIGITn equals its digit count n. COUNTERDIGIT numbers its members from 0, so Digit5
        /// has the value 4 and carries DIGIT5 (5) in its MappingId.
        /// TWDSUI_DIGITALIMPRINTERPARAM.digitCounter is a plain int, not a COUNTERDIGIT.
        /// </summary>
        public const int DIGIT2 = 2;
        public const int DIGIT3 = 3;
        public const int DIGIT4 = 4;
        public const int DIGIT5 = 5;
        public const int DIGIT6 = 6;
        public const int DIGIT7 = 7;
        public const int DIGIT8 = 8;
        public const int DIGIT9 = 9;

        //
        // フォントスタイル
        //
        public const int FONTSTYLE_NOMAL     = 1;
        /// <summary>
        /// The FONTSTYLE enum mirrors these as 0 to 2 and carries 1 to 3 in its MappingId. Here
        /// normal, underline and bold are exclusive choices, whereas TWDSUI_FONTPARAM stores bold
        /// and underline as two independent booleans that can both be true.
        /// </summary>
        public const int FONTSTYLE_UNDERLINE = 2;
        public const int FONTSTYLE_BOLD      = 3;

        /// <summary>
        /// Maps four display keys to resource keys. Lookups use the default ordinal, case-sensitive
        /// string comparer, so "photo" does not find "Photo". The indexer throws
        /// KeyNotFoundException for any key not listed, while TryGetValue returns false instead.
        /// </summary>
        public static readonly Dictionary<string, string> PresetMap = new Dictionary<string,string>() {
                {"Photo","PRESET_PHOTO"},
                {"Web","PRESET_WEB"},
                {"Text","PRESET_TEXT"},
                {"Document","PRESET_DOCUMENT"},
            };

        //
        // 自動継続の動作主体
        //
        public enum Automatic 
        {
            /// <summary>
            /// Stored in TWDSUI_CONTINUOUSSCANSUPPORT.automatic. Unsupport is 0, the default value
            /// of any freshly created struct, so a capability block that was never filled in reads
            /// as having no automatic continuation.
            /// </summary>
            Unsupport   = 0, // スキャナーが自動継続をサポートしていない
            Device      = 1, // スキャナーが自動継続機能を持つ
            PC          = 2
        };

        public enum CONTINUATIONTYPE
        {
            /// <summary>
            /// Selects the mode held in TWDSUI_CONTINUOUSSCANPARAM.type. Manual is 0 and is
            /// therefore what an unset parameter block holds.
            /// </summary>
            Manual = 0, // 手動継続
            Auto   = 1, // 自動継続
        };

        public enum XFERCOUNTSYSTEM
        {
            /// <summary>
            /// Used by TWDSUI_SCANNER_CAPABILITIES.xferCount. The setting side,
            /// TWDSUI_ENHANCEDSCAN.xferCount, is a plain int rather than this enum, so the two
            /// fields do not share a type.
            /// </summary>
            NOXFERCOUNT=0,                // XFER Countなし
            ONESHEETXFERCOUNTONLY=1,  // １枚読取ってくださいと警告が必要
            MULTISHEETXFERCOUNT=2,         // XFER Count 複数枚読みなので、警告一切なし
        };

        //
        // 画像処理方法
        //
        public enum ADJUSTIMAGETYPE 
        {
            /// <summary>
            /// Held in TWDSUI_ENHANCEDSCAN.adjustImageType, next to the colorSyncIntent and
            /// colorSyncProfile fields. AdjustImageTypeCustom is 0 and is the default of an unset
            /// struct.
            /// </summary>
            AdjustImageTypeCustom   = 0,
            AdjustImageTypeColorSync= 1,
        };

        public enum BARCODE_TYPE {
			/// <summary>
			/// Only UNKNOWN_BARCODE and CODE39 are given values explicitly; the rest count on from
			/// them, so ITF is 2 and CHINESECODE is 14. BARCODE_TYPE_MAXNUM is therefore 15, and it
			/// sizes the types arrays of TWDSUI_BARCODEPARAMETER and TWDSUI_BARCODESUPPORT.
			/// Inserting a member before it grows both marshaled arrays and shifts every later
			/// value.
			/// </summary>
			UNKNOWN_BARCODE=0,	/* unknown barcode */
			CODE39=1,					/* CODE39 */
			ITF,				/* interleaved 2 of 5 */
			CODE128,			/* CODE128 */
			GS1_128,            /* GS1-128 */ 
			CODABAR,			/*codabar */
			UPCA,				/* UPC-A */
			UPCE,				/* UPC-E */
			JAN8,				/* JAN-8 */
			JAN13,				/* JAN-13 */
			QR,					/* QR-Code */
			DATAMATRIX,			/* Data Matrix */
			PDF417,             /* PDF-417 */
			CODE93,				/* CODE93 */
			CHINESECODE,        /* CHINESECODE */
			BARCODE_TYPE_MAXNUM
		};

        /// <summary>
        /// 原稿の言語
        /// </summary>
        public enum DOCUMENTLANGUAGE{
            /// <summary>
            /// Member values 0 to 20 follow alphabetical code order (CHN, CHT, CZE, ...) and are
            /// list positions, not language ids. Each member's MappingId holds the BRLANG constant;
            /// for example, JPN is 11 and carries BRLANG_JPN (17).
            /// </summary>
            [Resource("MENU_ROTATE_CHN", 0)]
            [MappingId(BRLANG_SCH)]
            CHN = 0,
            [Resource("MENU_ROTATE_CHT", 0)]
            [MappingId(BRLANG_TCH)]
            CHT = 1,
            [Resource("MENU_ROTATE_CZE", 0)]
            [MappingId(BRLANG_CZE)]
            CZE = 2,
            [Resource("MENU_ROTATE_DAN", 0)]
            [MappingId(BRLANG_DAN)]
            DAN = 3,
            [Resource("MENU_ROTATE_DUT", 0)]
            [MappingId(BRLANG_DUT)]
            DUT = 4,
            [Resource("MENU_ROTATE_ENG", 0)]
            [MappingId(BRLANG_UKENG)]
            ENG = 5,
            [Resource("MENU_ROTATE_FIN", 0)]
            [MappingId(BRLANG_FIN)]
            FIN = 6,
            [Resource("MENU_ROTATE_FRE", 0)]
            [MappingId(BRLANG_FRE)]
            FRE = 7,
            [Resource("MENU_ROTATE_GER", 0)]
            [MappingId(BRLANG_GER)]
            GER = 8,
            [Resource("MENU_ROTATE_HUN", 0)]
            [MappingId(BRLANG_HUN)]
            HUN = 9,
            [Resource("MENU_ROTATE_ITA", 0)]
            [MappingId(BRLANG_ITA)]
            ITA = 10,
            [Resource("MENU_ROTATE_JPN", 0)]
            [MappingId(BRLANG_JPN)]
            JPN = 11,
            [Resource("MENU_ROTATE_KOR", 0)]
            [MappingId(BRLANG_KOR)]
            KOR = 12,
            [Resource("MENU_ROTATE_NOR", 0)]
            [MappingId(BRLANG_NOR)]
            NOR = 13,
            [Resource("MENU_ROTATE_POL", 0)]
            [MappingId(BRLANG_POL)]
            POL = 14,
            [Resource("MENU_ROTATE_POR", 0)]
            [MappingId(BRLANG_POR)]
            POR = 15,
            [Resource("MENU_ROTATE_RUS", 0)]
            [MappingId(BRLANG_RUS)]
            RUS = 16,
            [Resource("MENU_ROTATE_SPA", 0)]
            [MappingId(BRLANG_SPA)]
            SPA = 17,
            [Resource("MENU_ROTATE_SVK", 0)]
            [MappingId(BRLANG_SVK)]
            SVK = 18,
            [Resource("MENU_ROTATE_SWE", 0)]
            [MappingId(BRLANG_SWE)]
            SWE = 19,
            [Resource("MENU_ROTATE_TRK", 0)]
            [MappingId(BRLANG_TRK)]
            TRK = 20,
        }

        /// <summary>
        /// 原稿の言語
        /// </summary>
        public enum DOCUMENTLANGUAGE_CSDK{
            /// <summary>
            /// A second language list with its own order and 29 members (0 to 28), so the same
            /// language has different values in the two enums. JPN is 0 here but 11 in
            /// DOCUMENTLANGUAGE, and CHN is 11 here but 0 there, so casting between the enums
            /// changes the language. Both enums share the MappingId constant for every language
            /// they have in common except English.
            /// </summary>
            [Resource("MENU_ROTATE_CSDK_JPN", 0)]
            [MappingId(BRLANG_JPN)]
            JPN = 0,
            [Resource("MENU_ROTATE_CSDK_ENG", 0)]
            [MappingId(BRLANG_USENG)]
            ENG = 1,
            [Resource("MENU_ROTATE_CSDK_FRE", 0)]
            [MappingId(BRLANG_FRE)]
            FRE = 2,
            [Resource("MENU_ROTATE_CSDK_GER", 0)]
            [MappingId(BRLANG_GER)]
            GER = 3,
            [Resource("MENU_ROTATE_CSDK_ITA", 0)]
            [MappingId(BRLANG_ITA)]
            ITA = 4,
            [Resource("MENU_ROTATE_CSDK_SPA", 0)]
            [MappingId(BRLANG_SPA)]
            SPA = 5,
            [Resource("MENU_ROTATE_CSDK_POR", 0)]
            [MappingId(BRLANG_POR)]
            POR = 6,
            [Resource("MENU_ROTATE_CSDK_DUT", 0)]
            [MappingId(BRLANG_DUT)]
            DUT = 7,
            [Resource("MENU_ROTATE_CSDK_NOR", 0)]
            [MappingId(BRLANG_NOR)]
            NOR = 8,
            [Resource("MENU_ROTATE_CSDK_SWE", 0)]
            [MappingId(BRLANG_SWE)]
            SWE = 9,
            [Resource("MENU_ROTATE_CSDK_DAN", 0)]
            [MappingId(BRLANG_DAN)]
            DAN = 10,
            [Resource("MENU_ROTATE_CSDK_CHN", 0)]
            [MappingId(BRLANG_SCH)]
            CHN = 11,
            [Resource("MENU_ROTATE_CSDK_RUS", 0)]
            [MappingId(BRLANG_RUS)]
            RUS = 12,
            [Resource("MENU_ROTATE_CSDK_CZE", 0)]
            [MappingId(BRLANG_CZE)]
            CZE = 13,
            [Resource("MENU_ROTATE_CSDK_HUN", 0)]
            [MappingId(BRLANG_HUN)]
            HUN = 14,
            [Resource("MENU_ROTATE_CSDK_POL", 0)]
            [MappingId(BRLANG_POL)]
            POL = 15,
            [Resource("MENU_ROTATE_CSDK_FIN", 0)]
            [MappingId(BRLANG_FIN)]
            FIN = 16,
            [Resource("MENU_ROTATE_CSDK_CHT", 0)]
            [MappingId(BRLANG_TCH)]
            CHT = 17,
            [Resource("MENU_ROTATE_CSDK_BUL", 0)]
            [MappingId(BRLANG_BUL)]
            BUL = 18,
            [Resource("MENU_ROTATE_CSDK_ROM", 0)]
            [MappingId(BRLANG_ROM)]
            ROM = 19,
            [Resource("MENU_ROTATE_CSDK_SVK", 0)]
            [MappingId(BRLANG_SVK)]
            SVK = 20,
            [Resource("MENU_ROTATE_CSDK_KOR", 0)]
            [MappingId(BRLANG_KOR)]
            KOR = 21,
            [Resource("MENU_ROTATE_CSDK_TRK", 0)]
            [MappingId(BRLANG_TRK)]
            TRK = 22,
            [Resource("MENU_ROTATE_CSDK_IND", 0)]
            [MappingId(BRLANG_IND)]
            IND = 23,
            [Resource("MENU_ROTATE_CSDK_PTB", 0)]
            [MappingId(BRLANG_PTB)]
            PTB = 24,
            [Resource("MENU_ROTATE_CSDK_UKR", 0)]
            [MappingId(BRLANG_UKR)]
            UKR = 25,
            [Resource("MENU_ROTATE_CSDK_SLV", 0)]
            [MappingId(BRLANG_SLV)]
            SLV = 26,
            [Resource("MENU_ROTATE_CSDK_SRL", 0)]
            [MappingId(BRLANG_SRL)]
            SRL = 27,
            [Resource("MENU_ROTATE_CSDK_HRV", 0)]
            [MappingId(BRLANG_HRV)]
            HRV = 28,
        }

        /// <summary>
        /// フォントスタイル
        /// </summary>
        public enum FONTSTYLE
        {
            /// <summary>
            /// Member values 0 to 2 sit one below the FONTSTYLE_ constants in their MappingId, so
            /// FontStyle_Bold is 2 but carries FONTSTYLE_BOLD (3). FontStyle_Nomal uses the same
            /// MENU_NORMAL resource key as TEXTDIRECTION.Direction_Normal.
            /// </summary>
            [Resource("MENU_NORMAL", 0)]
            [MappingId(FONTSTYLE_NOMAL)]
            FontStyle_Nomal = 0,
            [Resource("MENU_UNDERLINE", 0)]
            [MappingId(FONTSTYLE_UNDERLINE)]
            FontStyle_UnderLine=1,
            [Resource("MENU_BOLD", 0)]
            [MappingId(FONTSTYLE_BOLD)]
            FontStyle_Bold=2, 
        };

        /// <summary>
        /// 向き
        /// </summary>
        public enum ORIENTATION{
            /// <summary>
            /// AUTO is listed first with value 0 and carries TWAIN_ROTAUTO (999). The four fixed
            /// angles follow as 1 to 4, carrying TWAIN_ROT0 to TWAIN_ROT270 (0 to 3). The enum
            /// value and the rotation code therefore never coincide: ROT_180 is 3, while
            /// TWAIN_ROT180 is 2.
            /// </summary>
            [Resource("FUNC_LEVEL_AUTO", 0)]
            [MappingId(TWAIN_ROTAUTO)]
            AUTO = 0,
            [Resource("FUNC_ROTATE_IMAGE_0", 0)]
            [MappingId(TWAIN_ROT0)]
            ROT_0 = 1,
            [Resource("FUNC_ROTATE_IMAGE_90", 0)]
            [MappingId(TWAIN_ROT90)]
            ROT_90 = 2,
            [Resource("FUNC_ROTATE_IMAGE_180", 0)]
            [MappingId(TWAIN_ROT180)]
            ROT_180 = 3,
            [Resource("FUNC_ROTATE_IMAGE_270", 0)]
            [MappingId(TWAIN_ROT270)]
            ROT_270 = 4,
        }

        public enum PATCHCODE_TYPE {
			/// <summary>
			/// Values count on from PATCHCODE_NONE = 0, so TYPE_1 to TYPE_4 are 1 to 4, TYPE_T is
			/// 5, TYPE_6 is 6 and PATCHCODE_TYPE_MAXNUM is 7. That count sizes the types arrays of
			/// TWDSUI_PATCHCODEPARAMETER and TWDSUI_PATCHCODESUPPORT, so both hold seven slots,
			/// including one for PATCHCODE_NONE.
			/// </summary>
			PATCHCODE_NONE = 0,
			TYPE_1,
			TYPE_2,
			TYPE_3,
			TYPE_4,
			TYPE_T,
			TYPE_6,
			PATCHCODE_TYPE_MAXNUM
		};

        /// <summary>
        /// 表示文字位置
        /// </summary>
        public enum TEXTPOSITION
        {
            /// <summary>
            /// Values run from 0 to 3 in declaration order. Unlike TEXTDIRECTION this enum carries
            /// no attributes, so the enum value itself is what TWDSUI_DRAWINGTEXTPARAM.insPosition
            /// holds.
            /// </summary>
            AlignTop = 0,           /* 上寄せ */
            AlignVerticalCenter,    /* 縦中央寄せ */
            AlignBottom,            /* 下寄せ */
            CustomPosi,             /* 配置指定座標 */
        };

        /// <summary>
        /// 表示文字方向
        /// </summary>
        public enum TEXTDIRECTION
        {
            /// <summary>
            /// The resource keys name clockwise angles. Direction_CCW_90degrees uses
            /// MENU_270_ROTATE because 90° counter-clockwise equals 270° clockwise, and
            /// Direction_CCW_45degrees uses MENU_315_ROTATE because 360 − 45 = 315. Values count on
            /// from 0, one below the GEDREES_ codes in MappingId.
            /// </summary>
            [Resource("MENU_NORMAL", 0)]
            [MappingId(GEDREES_NOMAL)]
            Direction_Normal = 0,     /* シンボルの向き：0度 */
            [Resource("MENU_180_ROTATE", 0)]
            [MappingId(GEDREES_180)]
            Direction_180degrees,     /* シンボルの向き：180度 */
            [Resource("MENU_90_ROTATE", 0)]
            [MappingId(GEDREES_CW_90)]
            Direction_CW_90degrees,   /* シンボルの向き：0度から時計回り90度 */
            [Resource("MENU_270_ROTATE", 0)]
            [MappingId(GEDREES_CCW_90)]
            Direction_CCW_90degrees,  /* シンボルの向き：0度から反時計回り90度 */
            [Resource("MENU_45_ROTATE", 0)]
            [MappingId(GEDREES_CW_45)]
            Direction_CW_45degrees,   /* シンボルの向き：0度から時計回り45度 */
            [Resource("MENU_315_ROTATE", 0)]
            [MappingId(GEDREES_CCW_45)]
            Direction_CCW_45degrees,  /* シンボルの向き：0度から反時計回り45度 */
        }

        /// <summary>
        /// 画像分離機能の分離方向
        /// </summary>
        public enum IMAGEDIVIDETYPE{
            /// <summary>
            /// Held in TWDSUI_ENHANCEDSCAN.imageDivide, beside imageMerge. Both enums use 0 for the
            /// off state, so a zeroed settings struct neither divides nor merges.
            /// </summary>
            DIVIDE_NONE = 0,            // 分離しない
            DIVIDE_LEFTRIGHT = 1,       // 左右に分離
            DIVIDE_TOPBOTTOM = 2,       // 上下に分離
        };

        /// <summary>
        /// 画像結合の結合方向
        /// </summary>
        public enum IMAGEMERGETYPE{
            /// <summary>
            /// Values 1 to 4 name the four sides in the order left, top, right, bottom, so a side
            /// and its opposite differ by 2 (1 and 3, 2 and 4).
            /// </summary>
            MERGE_NONE = 0,             // 結合しない
            MERGE_FRONTPAGEONLEFT = 1,  // 左側に表面を配置
            MERGE_FRONTPAGEONTOP = 2,   // 上側に表面を配置
            MERGE_FRONTPAGEONRIGHT = 3, // 右側に表面を配置
            MERGE_FRONTPAGEONBOTTOM = 4,// 下側に表面を配置
        };

        /// <summary>
        /// Carries the same three list fields as the tail of SHOWMAINDIALOG_PARAM, with identical
        /// types and order: preset parameters, user parameters and custom papers. All three embed
        /// fixed arrays, so marshaling this struct writes 64 + 64 parameter sets and 100 custom
        /// paper entries, whatever their num fields say.
        /// </summary>
        public struct CLOSEPRESSED_PARAM
        {
            public int commandId;
            public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry; //サポートされているPRESETの名称と解像度
            public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;   //サポートされているUSERの名称と解像度
            public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;  // ユーザ定義サイズ名称と座標情報
        }
        /// <summary>
        /// Same as CLOSEPRESSED_PARAM with a TWDSUI_SELECTPARAMTYPE inserted after commandId. From
        /// selectParamType onward its fields match the last four fields of SHOWMAINDIALOG_PARAM one
        /// for one, so the values can be copied across field by field.
        /// </summary>
        public struct SCANSTARTPRESSED_PARAM
        {
            public int commandId;
            public TWDSUI_SELECTPARAMTYPE selectParamType; // プレビューイメージ取得に使用する用紙解像度カラータイプを含む読取設定がPROFILEに属しているのかPRESETに属しているのかを判定するためのパラメータ
            public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry; //サポートされているPRESETの名称と解像度
            public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;   //サポートされているUSERの名称と解像度
            public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;  // ユーザ定義サイズ名称と座標情報
        }

        /// <summary>
        /// Carries a single TWDSUI_SCANNER_PARAMETERS rather than the arrays the other button
        /// responses carry.
        /// </summary>
        public struct PRESCANPRESSED_PARAM
        {
            public int commandId;
            public TWDSUI_SCANNER_PARAMETERS pram;
        }

        /// <summary>
        /// btnId is a ButtonID, whose underlying type is uint, so together with commandId the
        /// struct marshals as two four-byte fields, 8 bytes in all. ButtonID.Unknown (0) is what an
        /// unset struct holds.
        /// </summary>
        public struct CLOSEDDIALOG_PARAM
        {
            public int commandId;
            public ButtonID btnId;
        }

        /// <summary>
        /// 調整レベル付き機能の設定
        /// </summary>
        public struct TWDSUI_ADJUSTMENTPARAM{
            /// <summary>
            /// Shared shape for features that pair an on/off switch with a level:
            /// backgroundRemoval, thickText, edgeEnhance, moireFilter and dustRemoval in
            /// TWDSUI_ENHANCEDSCAN. The bool marshals as a four-byte BOOL by default, so the struct
            /// is 8 bytes, with execute at offset 0 and level at 4.
            /// </summary>
            public bool execute; // true:実行する false;実行しない
            public int level;	// level値
        }

        /// <summary>
        /// バーコード認識の設定
        /// </summary>
        public struct TWDSUI_BARCODEPARAMETER{
            /// <summary>
            /// Sequential layout with default bool marshaling gives these offsets: execute 0,
            /// maxNum 4, searchDirection 8, retryNum 12, specifyArea 16, area 20 to 40 (five
            /// four-byte fields), addStartStopToCodabar 40, types 44 to 104 (15 four-byte enum
            /// values) and typesNum 104. The struct is padded to 108 bytes. The types array must
            /// hold exactly 15 elements when marshaled.
            /// </summary>
            public bool execute;	// true:バーコード認識を行う false:バーコード認識は行わない
            public byte maxNum;	// 認識バーコード個数
            public BARCODE_DIRECTION searchDirection;	// バーコード認識方向
            public byte retryNum;	// リトライ回数
            public bool specifyArea;	// true:認識の領域を指定 false:認識の領域を指定しない
            public TWDSUI_SCANAREA area;		// 認識領域
            public bool addStartStopToCodabar;	// CODABARにスタート/ストップ文字を付加する
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=(int)TwUiIfDefines.BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
            public BARCODE_TYPE[] types;	// 認識するバーコードの種類
            public UInt16 typesNum;	// 認識するバーコードの種類の数
        };

        /// <summary>
        /// パッチコード認識の設定
        /// </summary>
        public struct TWDSUI_PATCHCODEPARAMETER{
            /// <summary>
            /// Laid out as execute at offset 0, seven four-byte PATCHCODE_TYPE slots from 4 to 32
            /// and typesNum at 32, padded to 36 bytes. The array needs exactly
            /// PATCHCODE_TYPE_MAXNUM (7) elements when marshaled.
            /// </summary>
            public bool execute;	// true:パッチコード認識を行う false:パッチコード認識は行わない
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=(int)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
            public PATCHCODE_TYPE[] types;	// 認識するパッチコードの種類
            public UInt16 typesNum;	// 認識するパッチコードの種類の数
        };
        
        /// <summary>
        /// バーコード認識方向
        /// </summary>
        public enum BARCODE_DIRECTION {
			/// <summary>
			/// Values are 0 to 2, starting from BARCODE_AUTO. This is the type of
			/// TWDSUI_BARCODEPARAMETER.searchDirection, where 0 is the default.
			/// </summary>
			BARCODE_AUTO = 0,
			BARCODE_VERTICAL,
			BARCODE_HORIZONTAL
		};

        /// <summary>
        /// カラーの種類
        /// </summary>
        public enum SELECTCOLOR
        {
            /// <summary>
            /// Values count from WHITE = 0, so NEARBYCOLOR is 6. This enum is the colour type of
            /// TWDSUI_PUNCHHOLEPARAM, TWDSUI_TEARFILLPARAM and TWDSUI_EDGEFILLPARAM, while the
            /// support structs flag only subsets: TWDSUI_PUNCHHOLESUPPORT has flags for white and
            /// nearbyColor, and TWDSUI_FILLCAPABILITY for white and black.
            /// </summary>
            WHITE = 0,
            GRAY,
            BLACK,
            RED,
            GREEN,
            BLUE,
            NEARBYCOLOR
        };

        /// <summary>
        /// 自動色判定レベル機能の設定
        /// </summary>
        public struct TWDSUI_AUTOCOLORLEVELPARAM{
            public int monoColorDetectLevel;	// mono文書カラー自動判定の閾値
            public int monoGrayDetectLevel;		// mono文書グレー自動判定の閾値
        }

        /// <summary>
        /// 白紙認識機能の設定
        /// </summary>
        public struct TWDSUI_BLANKREMOVALPARAM{
            /// <summary>
            /// level has min, max and default counterparts in TWDSUI_BLANKREMOVALSUPPORT (levelMin,
            /// levelMax, levelDef), and removeBlank has blankRemovDef there.
            /// </summary>
            public bool removeBlank;
            public int level;	// 白紙認識レベル
            public bool showResult;
        }

        public struct TWDSUI_DIGITALIMPRINTERPARAM {
            /// <summary>
            /// The two const members are not instance fields, so they take no space in the
            /// marshaled layout. Only execute, addTextPageType, userText and the fields after them
            /// do.
            /// </summary>
            public bool execute;	        // true:電子印章機能を行う false:電子印章機能を行わない
            public ADDTEXTPAGETYPE addTextPageType;	// 印字対象面
            /// <summary>
            /// 32 × 2 + 1 = 65 leaves room for 32 characters of up to two bytes each plus the
            /// terminating null. As an ANSI ByValTStr the marshaler writes a 65-byte buffer and
            /// truncates longer strings so the terminator still fits.
            /// </summary>
            public const int maxLenUserText = 32; 
            public const int sizeUserTextBuff = maxLenUserText * 2 + 1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = sizeUserTextBuff)]
		    public string userText;	// ユーザー定義テキスト文字列（Null終端）
	        public int initialCount;	// カウンタの初期値
	        public int digitCounter;	// カウンタ桁数
	        public DATETIMETYPE typeDateTime;
            public TWDSUI_DRAWINGTEXTPARAM paramDrawText;
        }

        // 文字描画パラメータ
        public struct TWDSUI_DRAWINGTEXTPARAM
        {
            /// <summary>
            /// TWDSUI_FONTPARAM is 36 bytes and TWDSUI_TEXTCOLORPARAM is 6. With those sizes, the
            /// sequential layout puts fontParam at offset 20, textColorParam at 56 and
            /// textTransparency at 62, and pads the struct to 64 bytes for four-byte alignment.
            /// </summary>
            public TEXTPOSITION insPosition;	// 挿入位置
            public int posiCustom_x;	// Custom指定座標 横座標
            public int posiCustom_y;	// Custom指定座標 縦座標
            public TWDSUI_UNITTYPE unit;		// Custom指定座標の座標単位
            public TEXTDIRECTION textDirection;	    // 方向
            public TWDSUI_FONTPARAM fontParam;		// フォントパラメータ
            public TWDSUI_TEXTCOLORPARAM textColorParam;    // 色パラメータ
            public byte textTransparency;	        // 文字の透明度
        }

        public struct TWDSUI_FONTPARAM {
            /// <summary>
            /// fontname is a 32-byte ANSI buffer (31 bytes of text plus null), and sizePoint is a
            /// two-byte value at offset 32. Because of UnmanagedType.U1, bold and underline marshal
            /// as single bytes at 34 and 35, giving 36 bytes in all. Without U1 each bool would
            /// take four bytes and shift the layout.
            /// </summary>
            public const int sizeFontNameBuff = 32;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = sizeFontNameBuff)]
		    public string fontname;       // フォント名（Null終端）
		    public UInt16 sizePoint;		// 文字の大きさ(ポイント)
		    [MarshalAs(UnmanagedType.U1)]
            public bool bold;             // ボールド true:指定する false:指定しない
		    [MarshalAs(UnmanagedType.U1)]
            public bool underline;        // 下線 true:指定する false:指定しない
        }

        public struct TWDSUI_TEXTCOLORPARAM {
		    /// <summary>
		    /// All six fields are one byte wide, isRgbColor included through UnmanagedType.U1, so
		    /// the struct is 6 bytes with no padding and bwThreshold sits last at offset 5.
		    /// </summary>
		    [MarshalAs(UnmanagedType.U1)]
            public bool isRgbColor;	// true:RGBカラー、false:グレー
		    public byte red;              // 赤要素(0～255)
		    public byte green;            // 緑要素(0～255)
		    public byte blue;             // 青要素(0～255)
		    public byte gray;             // グレー(0～255)
		    public byte bwThreshold;	    // 2値化閾値(0～255)
	    }
        /// <summary>
        /// エッジ処理機能の端抜きの設定
        /// </summary>
        public struct TWDSUI_EDGECUTPARAM{
            /// <summary>
            /// rect holds left, top, right and bottom as signed ints measured in unit.
            /// TWDSUI_EDGECUTSUPPORT gives the range for each side in millimetres through leftMm,
            /// rightMm, topMm and bottomMm.
            /// </summary>
            public bool adjust;
            public TWDSUI_RECT rect;
            public TWDSUI_UNITTYPE unit;
        }

        public struct TWDSUI_LONGPAPER{
            /// <summary>
            /// Embedded as TWDSUI_SCANNER_CAPABILITIES.longPaper. maxLengthInch counts whole
            /// inches, a different scale from the INCH_UNIT thousandths in INTERNALUNIT, so a
            /// length in thousandths must be divided by 1000 before comparing; for example, 8500
            /// becomes 8.5 inches.
            /// </summary>
            public uint maxLengthInch; // 長尺サイズの最大長さ [インチ]
            public uint maxResolution; // 長尺サイズ時にサポートしているdpiの最大値
            public bool duplexEnabled; // 長尺紙で両面稼働できるかどうか
        }
        public struct TWDSUI_EDGECUT_IMPOSSIBLE_COLORTYPE{
            /// <summary>
            /// One flag per colour type from BLACKWHITE to COLOR24BIT of TWDSUI_COLORTYPE, in the
            /// same order. AUTOCOLOR has no flag here.
            /// </summary>
            public bool blackAndWhite;
            public bool errorDiffusion;
            public bool trueGray;
            public bool color256;
            public bool color24bit;
        }
        public struct TWDSUI_EDGECUT_IMPOSSIBLE_PAPERSIZE {
            /// <summary>
            /// Grouped with the structs that follow in TWDSUI_EDGECUTRESTRICT. The paper-size
            /// categories here (auto size, custom, long paper) differ from those in
            /// TWDSUI_EDGECUT_RESTRICT_PAPERSIZE (fixed size, auto size, custom), so the two flag
            /// sets do not line up field for field.
            /// </summary>
            public bool autoSize; // 自動検出で禁止
            public bool custom;   // ユーザー定義で禁止
            public bool longPaper; // 長尺サイズ禁止
        }
        public struct TWDSUI_EDGECUT_RESTRICT_PAPERSIZE{
            public bool fixedSize; // 指定サイズ(取扱する用紙サイズ)
            public bool autoSize;  // 自動検出
            public bool custom;    // ユーザー定義
        }
        public struct TWDSUI_EDGECUT_CONTROLLABLE_MAX_FIXEDSIZE{
            /// <summary>
            /// The four fields follow the flatbed, adfSimplex, adfDuplex, cardslot order of
            /// TWDSUI_SUPPORTPAPERSOURCES. This fixed-size variant names a paper type per source,
            /// while the custom-size variant below gives x and y per source as TWDSUI_AXIS.
            /// </summary>
            public TWDSUI_PAPERTYPE flatbed;
            public TWDSUI_PAPERTYPE adfSimplex;
            public TWDSUI_PAPERTYPE adfDuplex;
            public TWDSUI_PAPERTYPE cardslot;
        }
        public struct TWDSUI_EDGECUT_CONTROLLABLE_MAX_CUSTOMSIZE{
            public TWDSUI_AXIS flatbed;
            public TWDSUI_AXIS adfSimplex;
            public TWDSUI_AXIS adfDuplex;
            public TWDSUI_AXIS cardslot;
        }

        /// <summary>
        /// 表示単位
        /// </summary>
        public enum TWDSUI_UNITTYPE {
            /// <summary>
            /// INCH is 0, so any struct whose unit field is unset reads as inches. A unit travels
            /// next to each measured value (scan area, margins, line lengths, tear fill, combine
            /// images, paper sizes), so a number is only meaningful together with the unit stored
            /// beside it.
            /// </summary>
            INCH = 0,
            MM,
            PIXEL
        }

        /// <summary>
        /// 線除去機能の設定
        /// </summary>
        public struct TWDSUI_REMOVELINEPARAM
        {
            /// <summary>
            /// minLength and dashedLength are unsigned and measured in unit.
            /// TWDSUI_REMOVELINESUPPORT supplies their ranges twice, once in millimetres and once
            /// in inches; it has no range for PIXEL.
            /// </summary>
            public bool lineRemove;	// 線除去 true:指定する false:指定しない
            public TWDSUI_LINEDIRECTION direction;	// 線の検出方向パラメータ
            public uint minLength;		// 線検出最小長パラメータ
            public uint dashedLength;	// 途切れ許容長パラメータ
            public TWDSUI_UNITTYPE unit;
        }

        /// <summary>
        /// 線除去機能の検出方向パラメータ
        /// </summary>
        public enum TWDSUI_LINEDIRECTION {
            /// <summary>
            /// These are not bit flags, since VERTICAL is 0. VERTICAL_HORIZONAL (2) names both
            /// directions as one value rather than combining the other two.
            /// </summary>
            VERTICAL = 0,	// 縦線
            HORIZONTAL,	// 横線
            VERTICAL_HORIZONAL	// 縦線と横線
        };

        /// <summary>
        /// 穿孔除去の設定
        /// </summary>
        public struct TWDSUI_PUNCHHOLEPARAM{
            /// <summary>
            /// fillColor is a SELECTCOLOR, but TWDSUI_PUNCHHOLESUPPORT reports flags only for white
            /// and nearbyColor.
            /// </summary>
            public bool remove;	
            public SELECTCOLOR fillColor;	// 除去後に埋める色
        }

        /// <summary>
        /// テアフィルの設定
        /// </summary>
        public struct TWDSUI_TEARFILLPARAM
        {
            public bool execute;        // テアフィル true:実行する false:実行しない
            public SELECTCOLOR color;	// テアフィルする色
            public uint fillArea;	// テアフィルする幅
            public TWDSUI_UNITTYPE unit;	// テアフィルする幅の単位
        }
        /// <summary>
        /// エリア設定の指定
        /// </summary>
        public struct TWDSUI_SCANAREA
        {
            /// <summary>
            /// All four extents are unsigned, so an area cannot start left of or above the origin.
            /// offsetX + width and offsetY + height give the far edges: offset 100 with width 2000
            /// ends at 2100 in the same unit.
            /// </summary>
            public uint offsetX;	// X座標
            public uint offsetY;	// Y座標
            public uint width;	// 読取領域幅
            public uint height;		// 読取領域高さ
            public TWDSUI_UNITTYPE unit;	// エリア設定の単位
        }

        /// <summary>
        /// エッジ処理機能のエッジ埋めの設定
        /// </summary>
        public struct TWDSUI_EDGEFILLPARAM
        {
            /// <summary>
            /// automatic and specifiedArea are independent bools, and margin gives per-side widths
            /// in its own unit. The matching TWDSUI_EDGEFILLSUPPORT reports automatic as a flag and
            /// specifiedArea as a TWDSUI_FILLCAPABILITY with colour flags.
            /// </summary>
            public bool automatic;	// 自動
            public bool specifiedArea;	// マージンサイズの範囲で塗りつぶし
            public SELECTCOLOR color;	// 塗りつぶす色
            public TWDSUI_MARGINSIZE margin;	// マージンサイズ
        }
        /// <summary>
        /// マージンサイズの設定
        /// </summary>
        public struct TWDSUI_MARGINSIZE
        {
            /// <summary>
            /// Used both as a setting (TWDSUI_EDGEFILLPARAM.margin) and as a capability
            /// (TWDSUI_SCANNER_CAPABILITIES.marginSize). rect holds the four margins as signed ints
            /// in unit.
            /// </summary>
            public TWDSUI_RECT rect;	// 上下左右の余白
            public TWDSUI_UNITTYPE unit;	// マージンサイズの単位
        }
        /// <summary>
        /// 連続読取機能の設定
        /// </summary>
        public struct TWDSUI_CONTINUOUSSCANPARAM
        {
            /// <summary>
            /// timeout and delay are uints here, while the choices listed in
            /// TWDSUI_CONTINUOUSSCANSUPPORT are single bytes, so any listed value lies between 0
            /// and 255.
            /// </summary>
            public bool execute;	// true:連続読み取りする false:連続読み取りしない
            public CONTINUATIONTYPE type;	// 継続モード
            public uint timeout;	// タイムアウト値
            public uint delay;	// フィード待ち時間
        }

        public enum INTERNALUNIT
        {
            /// <summary>
            /// Worked conversions: 8.5 inches is 8500 at INCH_UNIT, and 210 mm is 21000 at MM_UNIT
            /// but 2100 at DEVICE_MM_UNIT. Going from MM_UNIT to DEVICE_MM_UNIT therefore divides
            /// by 100 / 10 = 10. Going from MM_UNIT to INCH_UNIT multiplies by 1000 / (100 × 25.4),
            /// so 21000 becomes about 8268.
            /// </summary>
            INCH_UNIT = 1000,//インチ1000分の1inch
            MM_UNIT = 100,	//mm　100分の1mm
            DEVICE_MM_UNIT = 10,    //mm  10分の1mm
        }
        public struct TWDSUI_CUSTOMPAPERTYPE{
            /// <summary>
            /// name is a 66-byte ANSI buffer holding at most 65 bytes of text plus null.
            /// TWDSUI_PAPERSIZE (two uints and a four-byte unit, 12 bytes) follows at offset 68
            /// after two padding bytes, so each entry is 80 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TWDSUI_MAXCUSTOMPAPERNAME)]
            public string name;
            public TwUiIfDefines.TWDSUI_PAPERSIZE paperSize;
        }

        public struct TWDSUI_CUSTOMPAPERTYPE_ARRAY{
            /// <summary>
            /// num counts the used entries of paperType, which must hold exactly
            /// TWDSUI_MAXCUSTOMPAPERS (100) elements when marshaled. num sits at offset 0 and the
            /// 80-byte entries start at offset 4, so the struct is 4 + 100 × 80 = 8004 bytes.
            /// </summary>
            public int num;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=TWDSUI_MAXCUSTOMPAPERS)]
            public TWDSUI_CUSTOMPAPERTYPE[] paperType;
        }
            
        // dsui struct define -----------------------------------
        public struct TWDSUI_SCANAREAINFO
        {
            /// <summary>
            /// Combines a paper-type choice, a user paper and an explicit area flagged by
            /// areaSelected. userPaper has the same layout as a TWDSUI_CUSTOMPAPERTYPE entry, so a
            /// name and size can be copied across field for field.
            /// </summary>
            public TWDSUI_PAPERTYPE papertype;	// 用紙サイズ
            public TWDSUI_CUSTOMPAPERINFO userPaper;	// ユーザー定義用紙サイズの情報
	        public bool areaSelected;	// true:読取範囲を設定 false:未設定
	        public TWDSUI_SCANAREA selectArea;	// 読取範囲
	        public bool landscapeScan;
        };

        /// <summary>
        /// プリセットモードの指定
        /// </summary>
        public enum TWDSUI_SELECTPARAMTYPE { 
            /// <summary>
            /// PRESET is 0 and therefore the default. The enum appears in SHOWMAINDIALOG_PARAM and
            /// SCANSTARTPRESSED_PARAM, each time just ahead of presetParamAry and userParamAry.
            /// </summary>
            PRESET=0, //PRESETモード
            PROFILE=1, //PROFILEモード
        };
        /// <summary>
        /// エッジ埋めのサポート機能
        /// </summary>
        public struct TWDSUI_EDGEFILLSUPPORT{
            /// <summary>
            /// specifiedArea uses TWDSUI_FILLCAPABILITY, a cap flag plus white and black flags,
            /// while automatic is a plain flag.
            /// </summary>
            public bool automatic;	// 自動
            public TWDSUI_FILLCAPABILITY specifiedArea;	// 範囲指定
        };

        public struct TWDSUI_FILLCAPABILITY{
            public bool cap;
            public bool white;
            public bool black;
        }

        public struct TWDSUI_CUSTOMPAPERINFO
        {
            /// <summary>
            /// Identical in field types and order to TWDSUI_CUSTOMPAPERTYPE (a 66-byte name, then
            /// TWDSUI_PAPERSIZE), so it also marshals to 80 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=TWDSUI_MAXCUSTOMPAPERNAME)]
            public string name;
            public TWDSUI_PAPERSIZE paperSize;
        }


        public struct TWDSUI_COLORDROPPARAM{
            /// <summary>
            /// The five flags after drop follow the order of DROPOUTCOLOR members 0 to 4:
            /// chromaticColor, dropRed, dropGreen, dropBlue, customDrop. Being separate bools,
            /// several can be true at once, which a single DROPOUTCOLOR value cannot express.
            /// </summary>
            public bool drop;
            public bool chromaticColor;
            public bool dropRed;
            public bool dropGreen;
            public bool dropBlue;
            public bool customDrop;
            public TWDSUI_COLORDROP_CUSTOMCOLOR customColor;
        };

        public enum DROPOUTCOLOR{
            CHROMATUCCOLOR=0,         // カラードロップアウト
            DROPRED,                // 赤ドロップ
            DROPGREEN,              // 緑ドロップ
            DROPBLUE,               // 青ドロップ
            CUSTOMDROP              // カスタムドロップ
        };

        public struct TWDSUI_COLORDROP_CUSTOMCOLOR{
            public int redVal;
            public int greenVal;
            public int blueVal;
            public uint level;
            public bool keepDarkColor;
        };

        /// <summary>
        /// 色調整機能の設定
        /// </summary>
        public struct TWDSUI_COLORTONEPARAM{
            /// <summary>
            /// manualBrightness to manualGamma line up with the brightness, contrast, shadow,
            /// highlight and gamma ranges of TWDSUI_COLORTONERANGE, in that order.
            /// </summary>
            public TWDSUI_ColorToneAdjustmentMethod method; // 調整方法
            public TWDSUI_ColorToneMode mode;   //　モード
            public int manualBrightness;      // 手動輝度値
            public int manualContrast;        // 手動コントラスト値
            public int manualShadow;          // 手動シャドウ値
            public int manualHighlight;       // 手動ハイライト値
            public int manualGamma;           // 手動ガンマ値
        }
        public enum TWDSUI_ColorToneAdjustmentMethod{
            /// <summary>
            /// Values are explicit, 0 to 3. NoAdjustment is 0 and is what an unset
            /// TWDSUI_COLORTONEPARAM holds.
            /// </summary>
            NoAdjustment =      0, //調整なし
            Auto =              1,
            Custom =            2,
            SpecifyMode =       3, //Modeのみ指定
        }
        // 色調整のモード
        public enum TWDSUI_ColorToneMode{
            /// <summary>
            /// ColorToneModeNum (2) counts the two modes and matches the SizeConst = 2 on the
            /// trueGrayDef and colorDef arrays of TWDSUI_COLORTONESUPPORT.
            /// </summary>
            Document    = 0, //ドキュメントモード
            Photo       = 1, //フォトモード
            ColorToneModeNum = 2,
        }

        public struct TWDSUI_COLORTONERANGE{
            /// <summary>
            /// Uses TWDSUI_POSSIBLERANGE, which has only min and max. The defaults for these values
            /// sit in the TWDSUI_COLORTONEDEFAULT arrays of TWDSUI_COLORTONESUPPORT.
            /// </summary>
            public TWDSUI_POSSIBLERANGE brightness;   // 輝度値
            public TWDSUI_POSSIBLERANGE contrast;     // コントラスト値
            public TWDSUI_POSSIBLERANGE shadow;       // シャドウ値
            public TWDSUI_POSSIBLERANGE highlight;    // ハイライト値
            public TWDSUI_POSSIBLERANGE gamma;        // ガンマ値
        }

        //
        // サポート機能
        //
        public struct TWDSUI_COLORTONESUPPORT
        {
            /// <summary>
            /// trueGrayDef and colorDef must each have exactly two elements when marshaled. With a
            /// four-byte bool and five ints, each entry is 24 bytes, so each array occupies 48
            /// bytes.
            /// </summary>
            public bool cap;	// ColorToneをサポートしているか
		    public TWDSUI_COLORTONERANGE range;
		    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
		    public TWDSUI_COLORTONEDEFAULT[] trueGrayDef;
		    [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
		    public TWDSUI_COLORTONEDEFAULT[] colorDef;
        }
        public struct TWDSUI_COLORTONEDEFAULT
        {
            public bool isEnabled;
            public int brightness;
            public int contrast;
            public int shadow;
            public int highlight;
            public int gamma;
        }
        public struct TWDSUI_AUTOCOLORLEVELSUPPORT
        {
            /// <summary>
            /// Both thresholds come as min, max and default in TWDSUI_PARAMETERRANGE. The setting
            /// struct TWDSUI_AUTOCOLORLEVELPARAM holds a single int for each.
            /// </summary>
            public bool cap;	// 色自動判定機能をサポートしているか
            public TWDSUI_PARAMETERRANGE monoColorDetectLevel;	// mono文書カラー自動判定の閾値
            public TWDSUI_PARAMETERRANGE monoGrayDetectLevel;	// mono文書グレー自動判定の閾値
        }
        public struct TWDSUI_BACKGROUNDREMOVALSUPPORT
        {
            /// <summary>
            /// One TWDSUI_SUPPORTADJUSTLEVEL per colour type for black and white, error diffusion,
            /// true gray and 24-bit colour; COLOR256 and AUTOCOLOR have no entry. On the setting
            /// side there is a single TWDSUI_ADJUSTMENTPARAM in
            /// TWDSUI_ENHANCEDSCAN.backgroundRemoval.
            /// </summary>
            public bool cap;	// バックグランド除去機能をサポートしているか
            public TWDSUI_SUPPORTADJUSTLEVEL blackAndWhite;	// バックグランド除去2値
            public TWDSUI_SUPPORTADJUSTLEVEL errorDiffusion;	// バックグランド除去擬似中間調
            public TWDSUI_SUPPORTADJUSTLEVEL trueGray;	// バックグランド除去グレー
            public TWDSUI_SUPPORTADJUSTLEVEL color24bit;	// バックグランド除去24bit
        }
        public struct TWDSUI_SUPPORTADJUSTLEVEL
        {
            public bool cap;	// サポートしているか
            public int level;	// サポートするレベル
        }
        public struct TWDSUI_BLANKREMOVALSUPPORT
        {
            public bool cap;	// 白紙認識機能をサポートしているか
            public bool blankRemovDef;	// 白紙認識の初期値
            public int levelMax;	// 検出レベル(最大値)
            public int levelMin;	// 検出レベル(最小値)
            public int levelDef;	// 検出レベル(初期値)
        }

        public struct TWDSUI_PUNCHHOLESUPPORT
        {
            public bool cap;	// 穿孔除去をサポートしているか
            public bool white;
            public bool nearbyColor;
        }
        
        public struct TWDSUI_REMOVELINESUPPORT
        {
            /// <summary>
            /// The four ranges are millimetre and inch versions of the minimum line length and the
            /// dashed length. directionDef is a single TWDSUI_LINEDIRECTION value.
            /// </summary>
            public bool cap; // 線除去をサポートしているか
            public TWDSUI_LINEDIRECTION directionDef;
            public TWDSUI_PARAMETERRANGE minLengthMm;	// 最小線長の範囲（ミリ）
            public TWDSUI_PARAMETERRANGE dashedLengthMm;	// 途切れ許容長の範囲（ミリ）
            public TWDSUI_PARAMETERRANGE minLengthInch;	// 最小線長の範囲（インチ）
            public TWDSUI_PARAMETERRANGE dashedLengthInch;	// 途切れ許容長の範囲（インチ）
        }

        public struct TWDSUI_ERRORDIFFUSIONTONESUPPORT
        {
            public bool cap;	// 擬似中間調の調整をサポートしているか
            public TWDSUI_PARAMETERRANGE brightness;	// 輝度
            public TWDSUI_PARAMETERRANGE contrast;	// コントラスト
        }
        public struct TWDSUI_SMOOTHINGSUPPORT
        {
            /// <summary>
            /// Two capability flags share one level range, just as TWDSUI_SMOOTHINGPARAM has two
            /// switches and a single level.
            /// </summary>
            public bool bleedThroughCap; // しみ抜き機能をサポートしているか
            public bool removeBackgroundCap; // スムージングの背景除去機能をサポートしているか
            public TWDSUI_PARAMETERRANGE level;
        }
        public struct TWDSUI_PARAMETERRANGE
        {
            /// <summary>
            /// Three range shapes exist: TWDSUI_PARAMETERRANGE (min, max, def),
            /// TWDSUI_PARAMETERRANGESUPPORT (cap, then min, max, def) and TWDSUI_POSSIBLERANGE
            /// (min, max). With four-byte bools they are 12, 16 and 8 bytes, so swapping one for
            /// another changes the layout of every struct that embeds it.
            /// </summary>
            public int min; // パラメータの最小値
		    public int max; // パラメータの最大値
		    public int def; // パラメータのデフォルト値
        }
        // スキャナー機能の情報
        public struct TWDSUI_SCANNER_CAPABILITIES
        {
            /// <summary>
            /// Each list with a fixed marshaled length that has a count is paired with it:
            /// colorTypeNum with the six-slot colorTypeList, and paperNum with the 28-slot
            /// paperTypes. resolutionList (11 slots) is not paired with a count. The struct is
            /// embedded whole in SHOWMAINDIALOG_PARAM.deviceCap.
            /// </summary>
            public int commandVersion; /* DLLコマンドバージョン */
            public TWDSUI_DEVICECATEGORY deviceCategory; /* デバイスカテゴリ */
            public bool adfDocDetectSensor;	/* ADF原稿有無検知センサを装備しているか */
            public TWDSUI_SUPPORTPAPERSOURCES supportPaperSource; /* サポートしている原稿給紙方式 */
            //読取解像度
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=TWDSUI_RESOLUTIONMAXNUM)]
            public uint[] resolutionList;
            //カラータイプ 
            public uint colorTypeNum; /* 配列の要素数 */
            /// <summary>
            /// TWDSUI_COLORTYPENUM is 6 and TWDSUI_PAPERTYPENUM is 28, so these arrays occupy 24
            /// and 112 bytes. Each must hold exactly that many elements when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=(int)TWDSUI_COLORTYPE.TWDSUI_COLORTYPENUM)]			
            public TWDSUI_COLORTYPE[] colorTypeList;

            public uint				paperNum;	/* 用紙サイズ配列の要素数 */
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=(int)TWDSUI_PAPERTYPE.TWDSUI_PAPERTYPENUM)]	
            public TWDSUI_PAPERTYPE[] paperTypes;/* サポートしている用紙サイズ */

            public TWDSUI_LONGPAPER longPaper;
            public uint autoSizeMaxResolution;
            public TWDSUI_PAPERSIZE maxPaperSizes;
            [MarshalAs(UnmanagedType.Struct)]
            public TWDSUI_MARGINSIZE marginSize;

            //デュプレックス
            public bool				duplex;		    /* スキャナーがデュプレックスをサポートしているか */

            //自動余白除去
            public bool				autoCrop;		/* スキャナーが自動余白除去をサポートしているか */
            //自動傾き補正
            public TWDSUI_AUTODESKEWSUPPORT		    deskew;			/* 自動傾き補正機能をサポートしているか */
            //自動回転
            public bool				autoRotate;	    /* 自動回転機能をサポートしているか */
            //原稿終了識別
            public bool				deteceEndOfPage;

            //画像回転
            public bool				rotateImage;
            //2値しきい値
            public TWDSUI_PARAMETERRANGESUPPORT	monoThreshold;
            //擬似中間調
            public TWDSUI_ERRORDIFFUSIONTONESUPPORT	diffusionTone;
            //カラートーン 
            public TWDSUI_COLORTONESUPPORT		colorTone;
            //色判定
            public TWDSUI_AUTOCOLORLEVELSUPPORT	autoColorLevel;
            //背景除去
            public TWDSUI_BACKGROUNDREMOVALSUPPORT	backgroundRemoval;
            //画像補正
            public TWDSUI_SMOOTHINGSUPPORT		smoothing;
            //ドロップアウトカラー
            public bool				colorDrop;		/* カラードロップアウトをサポートしているか */
            //文字の濃さ調整
            public TWDSUI_PARAMETERRANGESUPPORT			thickText;
            //文字領域の強調
            public bool				dotTextCombine;
            public bool				blackWhiteInversion;/* 濃度反転機能をサポートしているか */
            //輪郭強調/エッジの強調 
            public TWDSUI_PARAMETERRANGESUPPORT		edgeEnhance;
            //ノイズ除去(ケバ取り) 
            public bool				reduceNoise;
            //網点除去 
            public TWDSUI_MOIREREMOVALSUPPORT			moireRemoval;
            public TWDSUI_MOIREFILTERSUPPORT			moireFilter;
            //縦すじ低減
            public bool				verticalStreaksReduction;
            //ゴミ除去
            public TWDSUI_PARAMETERRANGESUPPORT			dustRemoval;
            //線除去
            public TWDSUI_REMOVELINESUPPORT			lineRemove;
            //穿孔除去
            public TWDSUI_PUNCHHOLESUPPORT			punchHoleRemove;

            //画像結合
            public bool				imageMerge;
            //画像分割
            public bool				imageDivide;
            //自動切出し
            public bool			    combineImages;
            //キャリアシートモード 
            public bool				carrierSheet;
            //カード束送機能 
            public bool				plasticCard;
            //端抜き 
            public TWDSUI_EDGECUTSUPPORT			edgeCut;
            public TWDSUI_EDGECUTRESTRICT			edgeCutRestrict;
            //テアフィル 
            public bool				tearFill;
            //エッジ埋め 
            public TWDSUI_EDGEFILLSUPPORT			edgeFill;
            //白紙認識
            public TWDSUI_BLANKREMOVALSUPPORT			blankRemoval;
            //転送枚数
            public XFERCOUNTSYSTEM			xferCount;		/* 転送枚数による読み込み時の動作 */
            //連続読取機能
            public TWDSUI_CONTINUOUSSCANSUPPORT		continuousScan;
            //静音モード
            public bool				quietMode;		/* 静音スキャン機能をサポートしているか */
            //重送検知
            public bool				multifeedDetect;
            //バーコード認識
            public TWDSUI_BARCODESUPPORT			detectBarcode;
            //パッチコード認識
            public TWDSUI_PATCHCODESUPPORT			detectPatchcode;

            /// <summary>
            /// This is a bool, whereas the setting TWDSUI_ENHANCEDSCAN.jpegQuality is an int, so
            /// the two fields with this name have different types.
            /// </summary>
            public bool			    jpegQuality;	// JPEG画質設定をサポートするか
            //電子印章機能 
            public bool				digitalImprinter;
            //低速モード
            public TWDSUI_LOWSPEEDMODESUPPORT		lowSpeedMode;
            public bool				colorProfile;	/* カラーマッチングをサポートしているか */
        }

        public struct TWDSUI_RECT
        {
            /// <summary>
            /// Signed ints, unlike the unsigned extents of TWDSUI_SCANAREA. The struct is used for
            /// the margins in TWDSUI_MARGINSIZE and for the cuts in TWDSUI_EDGECUTPARAM.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        public struct TWDSUI_PARAMETERRANGESUPPORT
        {
            public bool cap;			/* サポートされているか */
            public int min;				/* パラメータ最小値 */
            public int max;				/* パラメータ最大値 */
            public int def;				/* パラメータ既定値 */
        }

        public struct TWDSUI_PATCHCODESUPPORT
        {
            public bool cap;
            /// <summary>
            /// supportedTypeNum is a byte, while the setting's typesNum is a UInt16. Each counts
            /// entries of a seven-slot PATCHCODE_TYPE array.
            /// </summary>
            public byte supportedTypeNum;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=(int)PATCHCODE_TYPE.PATCHCODE_TYPE_MAXNUM)]
            public PATCHCODE_TYPE[] types;
        }

        /// <summary>
        /// デバイスカテゴリ
        /// </summary>
        public enum TWDSUI_DEVICECATEGORY {
            /// <summary>
            /// Values 0 to 3 in declaration order; LASER is 0 and therefore the default.
            /// </summary>
            LASER = 0,		// DEVICECATEGORY_LASER
            INK,			// DEVICECATEGORY_INK
            DOCUMENTSCANNER,// DEVICECATEGORY_DOCUMENTSCANNER
            COBRA			// DEVICECATEGORY_COBRA
        }

        /// <summary>
        /// 原稿給紙方式
        /// </summary>
        public struct TWDSUI_SUPPORTPAPERSOURCES
        {
            /// <summary>
            /// Four independent flags, so a device can report any combination.
            /// TWDSUI_PAPERSOURCESELECT instead holds a single value and has a single ADF member
            /// plus a SOURCEAUTO member with no flag here.
            /// </summary>
            public bool flatbed; //原稿台
            public bool adfSimplex; // ADF片面
            public bool adfDuplex; // ADF両面
            public bool cardslot; // CARDSLOT
        };

        public struct TWDSUI_AUTODESKEWSUPPORT
        {
            /// <summary>
            /// Reuses TWDSUI_SUPPORTPAPERSOURCES for the sources on which deskew applies.
            /// maxResolution and maxAngle are unsigned limits.
            /// </summary>
            public bool cap;						/* 自動傾き補正機能 有無 */
            public TWDSUI_SUPPORTPAPERSOURCES supportPaperSource;	/* 自動傾き補正機能が有効な原稿給紙方式 */
            public uint maxResolution;				/* 自動傾き補正機能が可能な最大の解像度 */
            public uint maxAngle;					/* 自動傾き補正機能が可能な最大の角度 */
        }
        
        /// <summary>
        /// 用紙タイプ
        /// </summary>
        public enum TWDSUI_PAPERTYPE 
        {
            /// <summary>
            /// Explicit values 0 to 27, with TWDSUI_PAPERTYPENUM (28) as the count that sizes
            /// TWDSUI_SCANNER_CAPABILITIES.paperTypes. tblPaperList has 26 entries, the same count
            /// as AUTOSIZE through LONGPAPER_WIDE (0 to 25). DEVICEMAX and CUSTOMSIZE have no
            /// entry, so using their values as an index into it throws IndexOutOfRangeException.
            /// </summary>
            [Resource("MENU_DOC_AUTO", 0)]
            AUTOSIZE = 0,
			A4 =             1,
			LETTER =         2,
            LEGAL =          3,
            A3 =             4,
            LEDGER =         5,
            JISB4 =          6,
			JISB5 =          7,
			A5 =             8,
			HALFLETTER =     9,
			JISB6 =          10,
			A6 =             11,
			EXECUTIVE =      12,
			PHOTO =          13,
			INDEXCARD =      14,
			PHOTOL =         15,
			PHOTO2L =        16,
			POSTCARD =       17,
			POSTCARD2 =      18,
			BCARD90X60 =     19,
			BCARD60X90 =     20,
			FOLIO =          21,
			MEXICANLEGAL =   22,
			INDIALEGAL =     23,
            [Resource("INFO_EXCLUSIVE_PARTS_LONGPAPER", 0)]
            LONGPAPER_NARROW = 24,
            [Resource("INFO_EXCLUSIVE_PARTS_LONGPAPER", 0)]
            LONGPAPER_WIDE =  25,
            DEVICEMAX =      26,
            CUSTOMSIZE =     27,
            TWDSUI_PAPERTYPENUM = 28
        };  

        public struct TWDSUI_SMOOTHINGPARAM
        {
            public bool bleedThrough;				/* しみ抜き機能　true:稼働 false:停止 */
            public bool backgroundRemoval; 			/* スムージングの背景除去機能 true:稼働 false:停止 */
            public int level;						/* レベル */
        } 

        public struct TWDSUI_BARCODESUPPORT
        {
            /// <summary>
            /// retryMax, maxNum and supportedTypeNum are bytes, matching the byte maxNum and
            /// retryNum of TWDSUI_BARCODEPARAMETER. types has 15 slots, like the parameter's array,
            /// and supportedTypeNum counts the listed ones.
            /// </summary>
            public bool cap;						/* バーコード認識機能をサポートするか */

            public byte retryMax;					/* バーコード認識の最大リトライ回数 */
            public byte maxNum;						/* バーコード認識の読み取り可能な最大の個数 */
            public byte supportedTypeNum; 			/* サポートしているバーコードの種類の数 */
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=(int)TwUiIfDefines.BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
            public BARCODE_TYPE[] types;			/* サポートしているバーコードの種類 */
        };
        /// <summary> カラータイプ </summary>
        public enum TWDSUI_COLORTYPE
        {
            /// <summary>
            /// Explicit values 0 to 5, with TWDSUI_COLORTYPENUM (6) as the count. COLOR256 is the
            /// only colour type without a Resource attribute. AUTOCOLOR is 0 and therefore the
            /// default of an unset colortype field.
            /// </summary>
            [Resource("MENU_SCANTYPE_AUTO", 0)]
            AUTOCOLOR =       0,
            [Resource("MENU_SCANTYPE_BW", 0)]
            BLACKWHITE =      1,
            [Resource("MENU_SCANTYPE_ERRDIFF", 0)]
            ERRDIFFUSION =    2,
            [Resource("MENU_SCANTYPE_TGRAY8", 0)]
            TRUEGRAY =        3,
            COLOR256 =         4,
            [Resource("MENU_SCANTYPE_24BITS", 0)]
            COLOR24BIT =      5,
            TWDSUI_COLORTYPENUM = 6
        };  

        public struct TWDSUI_POSSIBLERANGE
        {
            public int min;
            public int max;
        }

        public struct TWDSUI_COMBINEIMAGESPARAM{
            /// <summary>
            /// width, height and space are unsigned and share one unit field, so all three are read
            /// in the same scale.
            /// </summary>
            public bool execute;
            public uint width;
            public uint height;
            public uint space;
            public TWDSUI_UNITTYPE unit; // 用紙サイズの単位
        }

        public struct TWDSUI_LOWSPEEDMODEPARAM
        {
            /// <summary>
            /// delayTime is unsigned. TWDSUI_LOWSPEEDMODESUPPORT gives a minimum, maximum and
            /// interval for it, but has no range for level.
            /// </summary>
            public bool execute;
            public int level;
            public uint delayTime;
        }
        public struct TWDSUI_LOWSPEEDMODESUPPORT
        {
            public bool cap;				/* 低速モード機能をサポートしているか */
            public uint delayTimeMin; 		/* 低速モード delay時間の最小値 */
            public uint delayTimeMax; 		/* 低速モード delay時間の最大値 */
            public uint delayTimeInterval; 	/* 低速モード delay時間の間隔 */
        }

        /// <summary>
        /// マージンサイズの指定方法
        /// </summary>
        public enum TWDSUI_MARGINCAP { 
            /// <summary>
            /// The values are implicit: FIXED_VALUE is 0 and VARIABLE_VALUE is 1.
            /// </summary>
            FIXED_VALUE = 0, // 指定値
            VARIABLE_VALUE // ユーザー指定
        }

        public struct TWDSUI_MOIREREMOVALSUPPORT
        {
            public bool cap;						/* 網点除去機能をサポートするか */
            public uint maxResolution;				/* 網点除去機能が可能な最大の解像度 */
        }
        public struct TWDSUI_MOIREFILTERSUPPORT
        {
            /// <summary>
            /// The two moire support structs describe separate settings in TWDSUI_ENHANCEDSCAN:
            /// moireRemoval is a bool, while moireFilter is a TWDSUI_ADJUSTMENTPARAM whose level
            /// pairs with the min, max and def here.
            /// </summary>
            public bool cap;						/* モアレフィルタリング機能をサポートするか */
            public int min;							/* レンジ(min) */
            public int max;							/* レンジ(max) */
            public int def;							/* 既定値 */
            public uint maxResolution;				/* 機能が可能な最大の解像度 */
        }

        public struct TWDSUI_CONTINUOUSSCANSUPPORT
        {
            /// <summary>
            /// The two byte arrays must each hold exactly 10 elements when marshaled. automatic
            /// uses the Automatic enum, whose Unsupport (0) is the default.
            /// </summary>
            public bool manual;					/* 手動継続をサポートしているか */
            public Automatic automatic;			/* 自動継続の動作主体 */
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]
            public byte[] autoCountinuousTimeout; /* 自動継続のタイムアウト時間 */
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=10)]
            public byte[] autoCountinuousFeedDelay; /* 自動継続のフィード待ち時間（秒単位） */
        }

        public struct TWDSUI_EDGECUTSUPPORT
        {
            /// <summary>
            /// The ranges are in millimetres only. A TWDSUI_EDGECUTPARAM in another unit has to be
            /// converted before comparing; at INCH_UNIT scale, 1000 thousandths is 25.4 mm.
            /// </summary>
            public bool cap;									/* 端抜き機能をサポートしているか */
            public TWDSUI_SUPPORTPAPERSOURCES paperSourcesCap;	/* 端抜きが有効な原稿給紙方式 */
            public TWDSUI_PARAMETERRANGE leftMm;
            public TWDSUI_PARAMETERRANGE rightMm;
            public TWDSUI_PARAMETERRANGE topMm;
            public TWDSUI_PARAMETERRANGE bottomMm;
            public bool autoSizeOnly;		/* 用紙サイズが自動検出のときだけ端抜きを使用する */
            public bool isReversedSignOfDevicePanel;
        }


        public struct TWDSUI_EDGECUTRESTRICT
        {
            public TWDSUI_EDGECUT_RESTRICT_PAPERSIZE edgeCutRestrictPaperSize;
            public TWDSUI_EDGECUT_IMPOSSIBLE_PAPERSIZE edgeCutImpossiblePaperSize;
            public TWDSUI_EDGECUT_IMPOSSIBLE_COLORTYPE edgeCutImpossibleColorType;
            public TWDSUI_EDGECUT_CONTROLLABLE_MAX_FIXEDSIZE edgeCutControllableMaxFixedSize;
            public TWDSUI_EDGECUT_CONTROLLABLE_MAX_CUSTOMSIZE edgeCutControllableMaxCustomSize;
        }

        public struct TWDSUI_SCANNER_PRESET_ARRAY
        {
            /// <summary>
            /// param must hold exactly TWDSUI_MAXPRESETNUM (10) elements when marshaled, and num
            /// counts the used ones.
            /// </summary>
            public int num;		// presetの数
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=TWDSUI_MAXPRESETNUM)]
            public TWDSUI_SCANNER_PARAMETERS[] param;	// プリセットを格納する変数
        }

        public struct TWDSUI_SCANNER_PARAMETERS
        {
            /// <summary>
            /// name is a 66-byte ANSI buffer, so at most 65 bytes of text survive marshaling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst = TWDSUI_MAXPARAMETERNAME)]
            public string name;		// 名称(NULL終端)
            public uint resolution;	// 解像度
            public TWDSUI_COLORTYPE colortype;	// カラータイプ
            public TWDSUI_SCANAREAINFO scanAreaInfo;
            public TWDSUI_AXIS previewImageSizePix;	// プレビューイメージサイズ
            public int brightness; // 輝度値
            public int contrast;   // コントラスト値
            public TWDSUI_DUPLEXTYPE duplextype; // 両面の種類
            public TWDSUI_PAPERSOURCESELECT paperSource; // 原稿給紙方式の指定
            public TWDSUI_ENHANCEDSCAN enhanced;	// 画像処理
        }

        public struct TWDSUI_SCANNER_PARAMETERS_ARRAY
        {
            /// <summary>
            /// param must hold exactly TWDSUI_MAXPARAMETERARRAY (64) elements when marshaled, so a
            /// new instance needs a 64-element array even when num is 0. selectIndex refers into
            /// param; positions 0 to num − 1 are the ones counted by num.
            /// </summary>
            public int num;		// 設定の数
            public int selectIndex; // ユーザーが選択した設定のIndex
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=TWDSUI_MAXPARAMETERARRAY)]
            public TWDSUI_SCANNER_PARAMETERS[] param;
        }

        public struct TWDSUI_ENHANCEDSCAN
        {	
            /// <summary>
            /// Collects the per-scan processing settings. Most features are either a plain bool or
            /// a small struct with its own switch. Most also have a counterpart in
            /// TWDSUI_SCANNER_CAPABILITIES that reports whether, and within which range, the
            /// feature is offered.
            /// </summary>
            public bool autocrop;	// オートクロップ
            public bool deskew;	// 自動傾き補正
            public bool autoRotate;	// 自動回転
            public int autoRotateLangId;	// 自動回転に使う原稿の言語
            public bool detectEndOfPage;	// 原稿終了識別
            public int rotateImageAngle;	// 画像回転角度
            public int monoThreshold;    // 2値しきい値
            public TWDSUI_ERRORDIFFUSIONTONEPARAM diffusionTone; // 擬似中間調
            public TWDSUI_COLORTONEPARAM colorTone;	// 色調整
            public TWDSUI_AUTOCOLORLEVELPARAM autoColorLevel;	// 自動色判定
            public TWDSUI_ADJUSTMENTPARAM backgroundRemoval;	// 背景除去
            public TWDSUI_SMOOTHINGPARAM smoothing;	// スムージング
            public TWDSUI_COLORDROPPARAM colorDrop;	// ドロップアウトカラー設定
            public TWDSUI_ADJUSTMENTPARAM thickText;	// 文字の濃さ調整
            public bool dotTextCombine;		// ドット文字合成
            public bool blackWhiteInversion;	// 濃度反転
            public TWDSUI_ADJUSTMENTPARAM edgeEnhance;// 輪郭強調
            public bool reduceNoise;		// ノイズ除去
            public bool moireRemoval;	// 網点除去
            public TWDSUI_ADJUSTMENTPARAM moireFilter;	// モアレフィルタリング
            public bool verticalStreaksReduction;	// 縦すじ低減
            public TWDSUI_ADJUSTMENTPARAM dustRemoval;	// ゴミ除去
            public TWDSUI_REMOVELINEPARAM lineRemove;// 線除去
            public TWDSUI_PUNCHHOLEPARAM punchHoleRemove;// 穿孔除去
            public IMAGEMERGETYPE imageMerge;		// 画像結合
            public IMAGEDIVIDETYPE imageDivide;	// 画像分割
            public TWDSUI_COMBINEIMAGESPARAM combineImages;// 自動切出し
            public bool carriersheet;		// キャリアシートモード
            public bool plasticcard;		// カード
            public TWDSUI_EDGECUTPARAM edgeCut;		// 端抜き
            public TWDSUI_TEARFILLPARAM tearFill;	// テアフィル
            public TWDSUI_EDGEFILLPARAM edgeFill;	// エッジ埋め
            public TWDSUI_BLANKREMOVALPARAM blankRemoval;// 白紙認識
            public int xferCount;	// 転送数
            public TWDSUI_CONTINUOUSSCANPARAM continuousScan;	// 連続読取
            public bool quietMode;		// 静音モード
            public bool multifeedDetect;	// 重送検知
            public TWDSUI_BARCODEPARAMETER detectBarcode;	// バーコード認識
            public TWDSUI_PATCHCODEPARAMETER detectPatchcode;// パッチコード認識
            public int jpegQuality;	// jpeg 画質
            public TWDSUI_DIGITALIMPRINTERPARAM digitalImprinter;// 電子印章
            public TWDSUI_LOWSPEEDMODEPARAM lowSpeedMode;		// 低速モード
            public bool iccProfile;		// カラーマッチング
            public uint imageProcessingThreadMaxNum; // 画像処理スレッド最大数
            public ADJUSTIMAGETYPE adjustImageType; // 画像処理方法
            public COLORSYNCINTENT colorSyncIntent;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst = MAX_COLORSYNC_PROFILE_NAME)]
            public string colorSyncProfile;	// プロファイル名
        }

        public enum ADDTEXTPAGETYPE{
            /// <summary>
            /// AllPages is 0 and therefore the default of
            /// TWDSUI_DIGITALIMPRINTERPARAM.addTextPageType.
            /// </summary>
            AllPages = 0, //全ページ
            FirstPageOnly = 1, // 最初のページのみ
        }

        public enum COUNTERDIGIT{
            [Resource("ITEM_COUNTER_1", 0)]
            [MappingId(DIGIT1)]
            Digit1 = 0,
            [Resource("ITEM_COUNTER_2", 0)]
            [MappingId(DIGIT2)]
            Digit2,
            [Resource("ITEM_COUNTER_3", 0)]
            [MappingId(DIGIT3)]
            Digit3,
            [Resource("ITEM_COUNTER_4", 0)]
            [MappingId(DIGIT4)]
            Digit4,
            [Resource("ITEM_COUNTER_5", 0)]
            [MappingId(DIGIT5)]
            Digit5,
            [Resource("ITEM_COUNTER_6", 0)]
            [MappingId(DIGIT6)]
            Digit6,
            [Resource("ITEM_COUNTER_7", 0)]
            [MappingId(DIGIT7)]
            Digit7,
            [Resource("ITEM_COUNTER_8", 0)]
            [MappingId(DIGIT8)]
            Digit8,
            [Resource("ITEM_COUNTER_9", 0)]
            [MappingId(DIGIT9)]
            Digit9
        }

        public enum DATETIMETYPE{
            [Resource("ITEM_DATETIME_NONE", 0)]
            [MappingId(DATETIME_NONE)]
            None = 0,
            [Resource("ITEM_DATETIME_DATE", 0)]
            [MappingId(DATETIME_DATE)]
            DateOnly = 1,
            [Resource("ITEM_DATETIME_TIME", 0)]
            [MappingId(DATETIME_TIME)]
            TimeOnly = 2,
            [Resource("ITEM_DATETIME_DATETIME", 0)]
            [MappingId(DATETIME_DATETIME)]
            DateTime = 3,
        }
        public struct TWDSUI_ERRORDIFFUSIONTONEPARAM
        {
            /// <summary>
            /// These pair with the brightness and contrast ranges of
            /// TWDSUI_ERRORDIFFUSIONTONESUPPORT.
            /// </summary>
            public int brightness;	/* 輝度値 */
            public int contrast;	/* コントラスト値 */
        }

        public enum ButtonID : uint
        {
            Unknown =      0x0000,
            OK =           0x0001,
            Yes =          0x0002,
            No =           0x0003,
            Continue =     0x0004,
            Finish =       0x0005,
        };

        /// <summary>
        /// メインダイアログ表示要求パラメータ
        /// </summary>
        public struct SHOWMAINDIALOG_PARAM
        {
            /// <summary>
            /// Embeds the whole capability block, a ten-entry preset default array and the same
            /// three lists as CLOSEPRESSED_PARAM, which makes it the largest command struct here.
            /// Like the other bools in these structs, showMainDialog, doModal, isMetric and
            /// DsUiOnlyMode marshal as four-byte BOOLs.
            /// </summary>
            public int commandId;		// コマンドID
            public bool showMainDialog;
            public bool doModal; // true : モーダルダイアログ , false : モーダレスダイアログ
            public int hParentWnd; // 親ウインドウのハンドル
            public bool isMetric; // true : メトリック false : ヤードポンド法
            public bool DsUiOnlyMode;
            public TWDSUI_SCANNER_CAPABILITIES deviceCap;		// スキャナーの読取能力
            public TWDSUI_SCANNER_PRESET_ARRAY presetDefaultParamAry;		// presetの基本設定
            public TWDSUI_SELECTPARAMTYPE selectParamType; // プレビューイメージ取得に使用する用紙解像度カラータイプを含む読取設定がPROFILEに属しているのかPRESETに属しているのかを判定するためのパラメータ
            public TWDSUI_SCANNER_PARAMETERS_ARRAY presetParamAry;		// サポートされているPRESETの名称と解像度
            public TWDSUI_SCANNER_PARAMETERS_ARRAY userParamAry;		// サポートされているUSERの名称と解像度
            public TWDSUI_CUSTOMPAPERTYPE_ARRAY customPaperAry;		// ユーザ定義サイズ名称と座標情報
        }
        public struct SHOWPREVIEWIMAGE_PARAM
        {
            /// <summary>
            /// filePath is a MAX_PATH (260) byte ANSI buffer, so a path longer than 259 bytes is
            /// truncated to leave room for the terminator.
            /// </summary>
            public int commandId;		        // コマンドID
            public TWDSUI_PAPERSOURCESELECT paperSource;// プレスキャン時の原稿給紙部位
		    [MarshalAs(UnmanagedType.ByValTStr,SizeConst = MAX_PATH)]
            public string filePath;	                    // プレビューイメージ一時ファイルパス
        }
        public enum TWDSUI_DUPLEXTYPE {
            /// <summary>
            /// SIMPLEX is 0 and therefore the default. All three members carry Resource attributes.
            /// </summary>
            [Resource("MENU_2SIDED_OFF", 0)]
            SIMPLEX = 0,		    // simplex
            [Resource("MENU_2SIDED_LONGEDGE", 0)]
            DUPLEX_LONG = 1,		// 長辺綴じ
            [Resource("MENU_2SIDED_SHORTEDGE", 0)]
            DUPLEX_SHORT = 2,	    // 短辺綴じ
        };

        public enum TWDSUI_PAPERSOURCESELECT {
            /// <summary>
            /// SOURCEAUTO is 0 and therefore the default. The enum is the type of both
            /// TWDSUI_SCANNER_PARAMETERS.paperSource and SHOWPREVIEWIMAGE_PARAM.paperSource.
            /// </summary>
            SOURCEAUTO = 0,
            FLATBED =    1,	    // 原稿台
            ADF =        2,	    // ADF
            CARDSLOT =   3		// CARDSLOT
        };

        public enum COLORSYNCINTENT{
            /// <summary>
            /// Implicit values 0 to 3. The enum is held in TWDSUI_ENHANCEDSCAN.colorSyncIntent,
            /// next to the profile name.
            /// </summary>
            ColorSyncIntentPerceptual = 0,		    // 知覚的
            ColorSyncIntentSaturation, // 彩度優先
            ColorSyncIntentRelativeColorimetric, // 相対的な色域を維持
            ColorSyncIntentAbsoluteColorimetric // 絶対的な色域を維持
        }

        /// <summary>
        /// プログレスバー表示要求パラメータ
        /// </summary>
        public struct SHOWPROGRESSBAR_PARAM
        {
			/// <summary>
			/// The smallest request block: two ints, 8 bytes.
			/// </summary>
			public int commandId;		//コマンドID
            public int hParentWnd;		//親ウインドウのhandle
        };
        
        /// <summary>
        /// メッセージボックス表示要求パラメータ
        /// </summary>
        public struct SHOWMESSAGEBOX_PARAM
        {
            /// <summary>
            /// Six ints, 24 bytes. The first two fields match those of SHOWPROGRESSBAR_PARAM.
            /// </summary>
            public int commandId;		//コマンドID
            public int hParentWnd;		//親ウインドウのhandle
            public int messageId;		//メッセージID
            public int detailId;		 //表示項目ID
            public int commandVersion;	 // Device Command Version
            public int scannedPageNum;	 // スキャンしたページ数
        };

        /// <summary>
        /// スキャン結果確認ダイアログ表示要求パラメータ
        /// </summary>
        public struct SHOWSCANRESULTINFO_PARAM
        {
            /// <summary>
            /// Four ints, 16 bytes. It shares its first two fields with SHOWMESSAGEBOX_PARAM and
            /// SHOWPROGRESSBAR_PARAM.
            /// </summary>
            public int commandId;		// コマンドID
            public int hParentWnd;		// 親ウインドウのhandle
            public int scanPageNum;	// スキャンしたページ数
            public int blankPageNum;	// 白紙ページ数
        };

        public struct UPDATEPROGRESSBAR_PARAM
        {
            /// <summary>
            /// Three ints, 12 bytes. Unlike the show requests, it has no parent window field.
            /// </summary>
            public int commandId;	//コマンドID
            public int percentage;			//進捗状況　0～100
            public int pageNum;				//ページ数
        };
        public struct SHOWAUTOCONTINUOUT_PARAM
        {
            /// <summary>
            /// commandId, hParentWnd and timeout are ints and countDown is a four-byte BOOL, 16
            /// bytes in all. The matching update struct below carries only remainingTime after its
            /// command id.
            /// </summary>
            public int commandId;
            public int hParentWnd; // 親ウインドウのハンドル
            public int timeout;
            public bool countDown;
        }
        
        /// <summary>
        /// スキャン自動継続時間更新要求パラメータ
	    /// </summary>
        public struct UPDATEAUTOCONTINUOUS_PARAM
        {
            public int commandId;
            public int remainingTime;
        };

        /// <summary>
        /// x and y are unsigned, so sizes cannot be negative. The default value is 0 × 0.
        /// </summary>
        public struct TWDSUI_AXIS
        {
            public uint x;
            public uint y;
            /// <summary>
            /// Assigns both fields, as a struct constructor has to before it returns.
            /// </summary>
            public TWDSUI_AXIS(uint ux,uint uy){
                x = ux;
                y = uy;
            }
        }
        /// <summary>
        /// Has 26 entries, the same count as TWDSUI_PAPERTYPE values 0 to 25. Read at INTERNALUNIT
        /// scale, the second entry (21000 × 29700 MM) is 210 × 297 mm, and the third (8500 × 11000
        /// INCH) is 8.5 × 11 in. The first entry is all zero, and the last two have a width but
        /// zero height. The pair 9000 × 6000 and 6000 × 9000 swaps width and height between
        /// neighbouring entries.
        /// </summary>
        public static TWDSUI_PAPERSIZE[] tblPaperList = {
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(    0,    0 ), TWDSUI_UNITTYPE.MM),
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(21000,29700 ), TWDSUI_UNITTYPE.MM),
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500,11000 ), TWDSUI_UNITTYPE.INCH),
	        new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500,14000 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(29700,42000 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(11000,17000 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(25700,36400 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(18200,25700 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(14800,21000 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 5500, 8500 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(12800,18200 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(10500,14800 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 7250,10500 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 4000, 6000 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 5000, 8000 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 3503, 5000 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 5000, 7000 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(10000,14800 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(14800,20000 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 9000, 6000 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 6000, 9000 ), TWDSUI_UNITTYPE.MM),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500,13000 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500,13380 ), TWDSUI_UNITTYPE.INCH),
        	new TWDSUI_PAPERSIZE( new TWDSUI_AXIS(21500,34500 ), TWDSUI_UNITTYPE.MM),
            new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 4250,    0 ), TWDSUI_UNITTYPE.INCH),
            new TWDSUI_PAPERSIZE( new TWDSUI_AXIS( 8500,    0 ), TWDSUI_UNITTYPE.INCH)
        };

        /// <summary>
        /// size holds width and height as a TWDSUI_AXIS, and unit gives their scale. The struct
        /// marshals to 12 bytes: two uints and a four-byte enum.
        /// </summary>
        public struct TWDSUI_PAPERSIZE
        {
            public TWDSUI_AXIS size;				/* 用紙サイズ */
            public TWDSUI_UNITTYPE unit;			/* 用紙サイズの単位 */

            /// <summary>
            /// Copies both arguments, which lets tblPaperList build its entries inline. The
            /// parameterless default has size 0 × 0 and unit INCH.
            /// </summary>
            public TWDSUI_PAPERSIZE (TWDSUI_AXIS m_size, TWDSUI_UNITTYPE m_unit){
                size = m_size;
                unit = m_unit;
            }
        }
    }
}
