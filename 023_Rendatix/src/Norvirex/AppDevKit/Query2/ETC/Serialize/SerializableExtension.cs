using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Device;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.Query2.ETC.Serialize
{
    /// <summary>
    /// シリアライズ基底クラスの 拡張メソッドクラス
    /// </summary>
    public static class SerializableExtension
    {
        /// <summary>
        /// XML文字列へシリアライズ
        /// </summary>
        /// <param name="obj">シリアライズ基底クラス</param>
        /// <returns>XML文字列</returns>
        public static string SerializeToXmlString(this SerializableObject obj)
        {
            // This only forwards to the static helper so it can be called as an instance method.
            // The serialized format is entirely decided by SerializableObject.
            return SerializableObject.SerializeToXmlString(obj);
        }

        /// <summary>
        /// 逆シリアライズ
        /// </summary>
        /// <typeparam name="T">クラス型</typeparam>
        /// <param name="data">シリアライズ基底クラスのシリアライズ文字列</param>
        /// <returns>クラスのインスタンス</returns>
        public static T DeserializeFrom<T>(this string data) where T : class
        {
            // T is constrained to a class, presumably so that a failure can be expressed as null.
            // That behaviour depends on SerializableObject.DeserializeFrom.
            return SerializableObject.DeserializeFrom<T>(data);
        }
    }
}
