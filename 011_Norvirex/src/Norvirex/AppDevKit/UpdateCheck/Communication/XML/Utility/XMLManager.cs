using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility
{
    /// <summary>
    /// XmlSerializerによるXML文字列との相互変換
    /// </summary>
    public class XMLManager
    {
        /// <summary>
        /// オブジェクトをUTF-8のXML文字列に変換する（名前空間宣言なし）
        /// </summary>
        public string Serialize(object obj)
        {
            var namespaces = new XmlSerializerNamespaces();
            // The empty prefix mapping drops the default xsi and xsd namespace declarations.
            namespaces.Add(string.Empty, string.Empty);

            using (var stream = new MemoryStream())
            {
                // Written without a byte order mark. With one, GetString would keep it as a
                // leading U+FEFF character.
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                {
                    new XmlSerializer(obj.GetType()).Serialize(writer, obj, namespaces);
                }
                // Read only after the writer is disposed, since disposing flushes its buffer into
                // the stream.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// XML文字列をオブジェクトに変換する。XMLとして読めなければnull
        /// </summary>
        public object Deserialize(string xmlString, Type type)
        {
            try
            {
                using (var reader = new StringReader(xmlString))
                {
                    return new XmlSerializer(type).Deserialize(reader);
                }
            }
            catch (InvalidOperationException)
            {
                // Malformed XML or an unexpected root element arrives as this exception. A null
                // string is not caught here.
                return null;
            }
        }
    }

    public static class XMLHelper
    {
        /// <summary>
        /// XML文字列をTに変換する。XMLとして読めなければnull
        /// </summary>
        public static T ToDeserialize<T>(string xmlString) where T : class
        {
            return new XMLManager().Deserialize(xmlString, typeof(T)) as T;
        }
    }
}
