/*
 * Maps numeric outcome codes to short status texts: an operation stores one ErrorID in a
 * BSHSPError, and GetErrorMessage later turns it into the matching message. A new instance starts
 * at Default, so reading the message before any operation has stored a code gives the
 * unknown-error text.
 */
namespace SharePointLib
{
    public enum ErrorID
    {
        Default = 0,
        S1 = 1,
        S2 = 2,
        E1 = 3,
        EU1 = 4,
        E2 = 5,
        E3 = 6,
        E4 = 7,
        E5 = 8,
        E6 = 9,
        E7 = 10,
        E99 = 11
    }

    public class BSHSPError
    {
        ErrorID enumErrorID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BSHSPError()
        {
            enumErrorID = ErrorID.Default;
        }

        /// <summary>
        /// メンバ変数ーーエラーコード
        /// </summary>
        public ErrorID ErrID
        {
            get { return enumErrorID; }
            set { enumErrorID = value; }
        }

        /// <summary>
        ///エラーコードに対応するメッセージを取得する
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetErrorMessage()
        {
            string strOut = string.Empty;

            // Only S1, S2 and E1 to E6 have their own text; Default, EU1, E7, E99 and any integer
            // cast to ErrorID outside the enum all reach the default branch and give the
            // unknown-error message.
            switch (enumErrorID)
            {
                case ErrorID.S1:
                    strOut = "接続成功";
                    break;
                case ErrorID.S2:
                    strOut = "Upload成功";
                    break;
                case ErrorID.E1:
                    strOut = "接続失敗";
                    break;
                case ErrorID.E2:
                    strOut = "Upload失敗";
                    break;
                case ErrorID.E3:
                    strOut = "認証失敗";
                    break;
                case ErrorID.E4:
                    strOut = "Server Error";
                    break;
                case ErrorID.E5:
                    strOut = "File Size Over";
                    break;
                case ErrorID.E6:
                    strOut = "Pathが長すぎる";
                    break;
                default:
                    strOut = "未知エラーを発生した";
                    break;
            }

            return strOut;
        }
    }

}
