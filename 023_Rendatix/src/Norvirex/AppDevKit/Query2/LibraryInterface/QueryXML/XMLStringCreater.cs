/*
 * Serializes any object to XML text with an XmlSerializer built for the object's runtime type,
 * writing into a StringWriter and returning its contents.
 */
using System.Xml.Serialization;
using System.IO;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    /// <summary>
    /// XMLストラクチャから文字列（XML）を生成するクラス
    /// </summary>
    public class XMLStringCreater
    {
        /// <summary>
        /// XMLストラクチャから文字列（XML）を生成
        /// </summary>
        /// <param name="obj">XMLストラクチャ</param>
        /// <returns>文字列（XML）</returns>
        public static string Create(object obj)
        {
            using (StringWriter sw = new StringWriter())
            {
                // The runtime type is used, so a derived type serializes its own members. A null
                // obj throws NullReferenceException here.
                XmlSerializer serializer = new XmlSerializer(obj.GetType());

                serializer.Serialize(sw, obj);
                // The XML declaration states utf-16, the encoding a StringWriter reports.
                return sw.ToString();
            }
        }
    }
}
