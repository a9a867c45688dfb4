using System.Xml.Serialization;

namespace Rendatix.DataControl
{
    /// <summary>
    /// PhoenixControlUtilityクラス
    /// </summary>
    public static class PhoenixControlUtility
    {
        /// <summary>
        /// Nullオブジェクト
        /// </summary>
        public static IBrCapabilities NULL_CAPS = new BrNullCapabilities();  //オブジェクトの生成順序から静的コンストラクタ使用不可
        /// <summary>
        /// strict
        /// </summary>
        public static string PB_MODE_STRICT = "strict";
        /// <summary>
        /// loose
        /// </summary>
        public static string PB_MODE_LOOSE = "loose";
    }

    /// <summary>
    /// Nullオブジェクト
    /// </summary>
    public class BrNullCapabilities : IBrCapabilities
    {

        /// <summary>
        /// JSON化
        /// </summary>
        /// <returns>JSONオブジェクト</returns>
        public BrJsonObject toJsonObject()
        {
            BrJsonObject retObj = new BrJsonObject();
            return retObj;
        }

        /// <summary>
        /// 電話帳取得
        /// </summary>
        /// <param name="phoneBookType">タイプ</param>
        /// <returns>Nullオブジェクト</returns>
        public IBrPhoneBookCaps getPhoneBook(BrPhoneBookType phoneBookType)
        {
            return null;
        }

        /// <summary>
        /// FAX取得
        /// </summary>
        /// <returns>Nullオブジェクト</returns>
        public IBrFaxCaps getFax()
        {
            return null;
        }

        /// <summary>
        /// Serio情報取得
        /// </summary>
        /// <returns>Nullオブジェクト</returns>
        public IBrSerioCapabilities getSerioCapabilities()
        {
            return null;
        }

        /// <summary>
        /// プラットフォーム情報取得
        /// </summary>
        /// <param name="defaultValue">デフォルト値</param>
        /// <returns>プラットフォーム情報</returns>
        public string getPlatformVersion(string defaultValue)
        {
            return defaultValue;
        }

        /// <summary>
        /// モデル名取得
        /// </summary>
        /// <param name="defaultValue">デフォルト値</param>
        /// <returns>モデル名</returns>
        public string getModelName(string defaultValue)
        {
            return defaultValue;
        }

        /// <summary>
        /// シリアルナンバー取得
        /// </summary>
        /// <param name="defaultValue">デフォルト値</param>
        /// <returns>シリアルナンバーデフォルト値</returns>
        public string getSerialNumber(string defaultValue)
        {
            return defaultValue;
        }

        /// <summary>
        /// Firmwareバージョン取得
        /// </summary>
        /// <param name="defaultValue">デフォルト値</param>
        /// <returns>Firmwareバージョンデフォルト値</returns>
        public string getFirmwareVersion(string defaultValue)
        {
            return defaultValue;
        }
    }
}
