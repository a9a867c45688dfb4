using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// SERIO 基本アラートイベントデータ
    /// </summary>
    public class BrErrorInfoEvent : BrSerioEventException
    {
        /// <summary>
        /// Event処理結果コードSUCCESS
        /// </summary>
        public const int ERRORINFO_SUCCESS = 1;
        /// <summary>
        /// Event処理結果コード指定コマンドWRONGSYNTAX
        /// </summary>
        public const int ERRORINFO_WRONG_SYNTAX = 10;
        /// <summary>
        /// Event処理結果コードSYSTEMERROR
        /// </summary>
        public const int ERRORINFO_SYSTEMERROR = 20;
        /// <summary>
        /// Event処理結果コードTERMINATEDBYUSER
        /// </summary>
        public const int ERRORINFO_TERMINATED_BY_USER = 30;
        /// <summary>
        /// Event処理結果コードALREADYLOCKED
        /// </summary>
        public const int ERRORINFO_ALREADY_LOCKED = 40;
        /// <summary>
        /// Event処理結果コードTERMINATEDBYSERVER
        /// </summary>
        public const int ERRORINFO_TERMINATED_BY_SERVER = 50;
        /// <summary>
        /// Event処理結果コードWRONGCOMMAND
        /// </summary>
        public const int ERRORINFO_WRONG_COMMAND = 70;
        /// <summary>
        /// Event処理結果コードWRONGPARAMS
        /// </summary>
        public const int ERRORINFO_WRONG_PARAMS = 80;
        /// <summary>
        /// Event処理結果コードPERMISSIONDENIED
        /// </summary>
        public const int ERRORINFO_PERMISSION_DENIED = 90;
        /// <summary>
        /// Event処理結果コードCOMMANDDENIEDBYAPP
        /// </summary>
        public const int ERRORINFO_COMMAND_DENIED_BY_APP = 100;
        /// <summary>
        /// Event処理結果コードCOMMANDDENIEDBYMFP
        /// </summary>
        public const int ERRORINFO_COMMAND_DENIED_BY_MFP = 110;
        /// <summary>
        /// Event処理結果コードCOMMANDFULLBYAPP
        /// </summary>
        public const int ERRORINFO_COMMAND_FULL_BY_APP = 120;
        /// <summary>
        /// Event処理結果コードCOMMANDFULLBYMFP
        /// </summary>
        public const int ERRORINFO_COMMAND_FULL_BY_MFP = 130;
        /// <summary>
        /// Event処理結果コードCOMMANDBUSY
        /// </summary>
        public const int ERRORINFO_COMMAND_BUSY = 140;
        /// <summary>
        /// Event処理結果コードCOMMANDDENIEDBYCAPS
        /// </summary>
        public const int ERRORINFO_COMMAND_DENIED_BY_CAPS = 150;
        /// <summary>
        /// Event処理結果コードCOMMUNICATIONERROR
        /// </summary>
        public const int ERRORINFO_COMMUNICATION = 160;
        /// <summary>
        /// Event処理結果コードEVENTRESPONSETIMEOUT
        /// </summary>
        public const int ERRORINFO_EVENTRESPONSE_TIMEOUT = 170;
        /// <summary>
        /// Event処理結果コードSESSIONTIMEOUT
        /// </summary>
        public const int ERRORINFO_SESSION_TIMEOUT = 180;
        /// <summary>
        /// Event処理結果コードUIRESPONSETIMEOUT
        /// </summary>
        public const int ERRORINFO_UI_RESPONSE_TIMEOUT = 200;
        /// <summary>
        /// Event処理結果コードGENERICERROR
        /// </summary>
        public const int ERRORINFO_GENERIC_ERR = 990;
        /// <summary>
        /// A missing ErrorInfo element leaves the default value 0, which is not ERRORINFO_SUCCESS,
        /// so the event reports failure.
        /// </summary>
        [XmlElement("ErrorInfo")]
        public int errorInfo { get; set; }

        /// <summary>
        /// Only code 1 counts as success. Every other code, including unknown ones, is a failure.
        /// </summary>
        public override bool isSuccess()
        {
            return (this.errorInfo == ERRORINFO_SUCCESS);
        }

        /// <summary>
        /// エラーコードを取得する
        /// </summary>
        /// <returns>エラーコード</returns>
        public int getErrorInfo()
        {
            return this.errorInfo;
        }

        /// <summary>
        /// 文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override BrJsonObject toJsonObject()
        {
            BrJsonObject ret = base.toJsonObject();
            // numOrNull is given INVALID (-1) as the marker for an absent value.
            ret.put("ErrorInfo", BrUtility.numOrNull(getErrorInfo(), INVALID));
            ret.put("Success", this.isSuccess());
            return ret;
        }

    }
}
