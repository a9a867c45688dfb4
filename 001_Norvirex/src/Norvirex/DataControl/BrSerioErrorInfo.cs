/*
 * Defines the error-info codes. Each BrErrorInfo key in the static ErrorInfo table maps to a
 * numeric code, an external error code and a detail text. valueOf reverses the mapping by scanning
 * the table for a matching numeric code, and returns UNKNOWN when nothing matches.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{

    /// <summary>
    /// MSW2034_SeriosubSet.h の Serio の定義を移植してきます。
    /// </summary>
    public class BrSerioErrorInfo
    {
        /// <summary>
        /// Numeric code. The codes in the table are unique, so at most one entry matches in
        /// valueOf.
        /// </summary>
        public int errorCodeInfo;
        /// <summary>
        /// The external error code reported alongside the numeric one.
        /// </summary>
        public BrExternalErrorCode externalErrorCode;
        /// <summary>
        /// Human-readable detail text. In the table it is Japanese text except for UNKNOWN, UI
        /// Time-out and Session Time-out.
        /// </summary>
        public string ErrorInfoDetail;

        /// <summary>
        /// Stores the three values as given, with no validation.
        /// </summary>
        public BrSerioErrorInfo(int value, BrExternalErrorCode externalErrorCode, string ErrorInfoDetail)
        {
            errorCodeInfo = value;
            this.externalErrorCode = externalErrorCode;
            this.ErrorInfoDetail = ErrorInfoDetail;
        }

        public int getErrorCodeInfo()
        {
            return errorCodeInfo;
        }

        public BrExternalErrorCode getExternalErrorCode()
        {
            return externalErrorCode;
        }

        public string getErrorInfoDetail()
        {
            return ErrorInfoDetail;
        }

        //引数で渡された値と同じ値を持つ定数を返します。
        //@param errorCodeInfo　値
        //@return 同じ値を持つ定数、見つからなかった場合は UNKNOWN
        public static BrErrorInfo valueOf(int errorCodeInfo)
        {
            // Linear scan over all entries, returning the first key whose code matches. For
            // example valueOf(160) returns CommError. Because every code is unique, the
            // enumeration order of the dictionary does not affect the result.
            foreach (var pair in ErrorInfo) {
                if (pair.Value.getErrorCodeInfo() == errorCodeInfo) {
                    return pair.Key;
                }
            }

            // Reached for codes absent from the table, such as 60 or 190. valueOf(0) also yields
            // UNKNOWN, but by matching the UNKNOWN entry itself.
            return BrErrorInfo.UNKNOWN;
        }


        /// <summary>
        /// Codes step by 10 with gaps at 60 and 190, and OtherError is 990. Adding an entry with a
        /// code already in use would make valueOf depend on enumeration order.
        /// </summary>
        public static Dictionary<BrErrorInfo, BrSerioErrorInfo> ErrorInfo = new Dictionary<BrErrorInfo, BrSerioErrorInfo>
        {
            // 正常終了
            {BrErrorInfo.UNKNOWN,         new BrSerioErrorInfo(0,      BrExternalErrorCode.Error,                              "UNKNOWN")},
            {BrErrorInfo.COMPLETE,        new BrSerioErrorInfo(1,      BrExternalErrorCode.SERIOB_EXTERR_COMPLETE,             "正常終了")},
            // 異常終了
            {BrErrorInfo.CommandError,    new BrSerioErrorInfo(10,     BrExternalErrorCode.SERIOB_EXTERR_ILLEGALCMD,           "Command異常")},
            {BrErrorInfo.SystemError,     new BrSerioErrorInfo(20,     BrExternalErrorCode.SERIOB_EXTERR_SYSTEMERR,            "複合機System異常")},
            {BrErrorInfo.AbortByUser,     new BrSerioErrorInfo(30,     BrExternalErrorCode.SERIOB_EXTERR_ABORTBYUSER,          "利用者強制終了")},
            {BrErrorInfo.Locked,          new BrSerioErrorInfo(40,     BrExternalErrorCode.SERIOB_EXTERR_LOCKED,               "Lock設定済み")},
            {BrErrorInfo.TrmntdBySvr,     new BrSerioErrorInfo(50,     BrExternalErrorCode.SERIOB_EXTERR_TRMNTDBYSVR,          "外部サーバによる強制終了")},
            {BrErrorInfo.NotFind,         new BrSerioErrorInfo(70,     BrExternalErrorCode.SERIOB_EXTERR_NOTFIND,              "対象識別情報異常")},
            {BrErrorInfo.IlleaGapAram,    new BrSerioErrorInfo(80,     BrExternalErrorCode.SERIOB_EXTERR_ILLEAGAPARAM,         "値形式異常")},
            {BrErrorInfo.NotPremission,   new BrSerioErrorInfo(90,     BrExternalErrorCode.SERIOB_EXTERR_NOTPERMISSION,        "Access権異常")},
            {BrErrorInfo.FuncintLockO,    new BrSerioErrorInfo(100,    BrExternalErrorCode.SERIOB_EXTERR_FUNCEXTLOCK,          "機能利用拒絶（外部）")},
            {BrErrorInfo.FuncintLockI,    new BrSerioErrorInfo(110,    BrExternalErrorCode.SERIOB_EXTERR_FUNCINTLOCK,          "機能利用拒絶（内部）")},
            {BrErrorInfo.LimiteXceedO,    new BrSerioErrorInfo(120,    BrExternalErrorCode.SERIOB_EXTERR_LIMEXTEXCEED,         "利用上限到達（外部）")},
            {BrErrorInfo.LimiteXceedI,    new BrSerioErrorInfo(130,    BrExternalErrorCode.SERIOB_EXTERR_LIMINTEXCEED,         "利用上限到達（内部）")},
            {BrErrorInfo.SystemBusy,      new BrSerioErrorInfo(140,    BrExternalErrorCode.SERIOB_EXTERR_SYSTEMBUSY,           "ビジー異常")},
            {BrErrorInfo.AbilityError,    new BrSerioErrorInfo(150,    BrExternalErrorCode.SERIOB_EXTERR_INABILITY,            "機能実行能力異常")},
            {BrErrorInfo.CommError,       new BrSerioErrorInfo(160,    BrExternalErrorCode.SERIOB_EXTERR_COMMFAIL,             "通信異常")},
            {BrErrorInfo.EventTimeOut,    new BrSerioErrorInfo(170,    BrExternalErrorCode.SERIOB_EXTERR_EVENTTOUT,            "Event応答Time-out")},
            {BrErrorInfo.SessionTimeOut,  new BrSerioErrorInfo(180,    BrExternalErrorCode.SERIOB_EXTERR_SEESIONTOUT,          "Session Time-out")},
            {BrErrorInfo.UITimeOut,       new BrSerioErrorInfo(200,    BrExternalErrorCode.SERIOB_EXTERR_UITOUT,               "UI Time-out")},
            {BrErrorInfo.SetUpError,      new BrSerioErrorInfo(210,    BrExternalErrorCode.SERIOB_EXTERR_SETUPERR,             "SetUp異常")},
            {BrErrorInfo.OtherError,      new BrSerioErrorInfo(990,    BrExternalErrorCode.SERIOB_EXTERR_OTHER,                "その他異常")},
        };

    }
}
