/*
 * Provides the generic round trip for XML query results: serializing any IXml object to a string,
 * and parsing a string back into a chosen IXml type. Serialization delegates to XMLStringCreater.
 * Deserialization uses the framework XmlSerializer.
 */
using System.IO;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    public static class IXmlHelper
    {
        public static string Serialize(this IXml self)
        {
            return XMLStringCreater.Create(self);
        }

        /// <summary>
        /// A new XmlSerializer for T is built on every call. If the text does not match T's root
        /// element or is malformed, Deserialize throws InvalidOperationException.
        /// </summary>
        public static T Deserialize<T>(this string self) where T : IXml
        {
            using (var sr = new StringReader(self))
            {
                var ser = new XmlSerializer(typeof(T));

                return (T)ser.Deserialize(sr);
            }
        }
    }
}
