/*
 * Root type for the parsed XML replies. Parse builds an XmlSerializer for T and deserializes the
 * stream. isSuccess returns false only when the non-serialized field e has been set, and text maps
 * to an XML element.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Rendatix.DataControl
{
    [XmlRoot]
    public class BrXmlRootElement
        : BrXmlBase, IBrXmlResponse
    {
        [XmlIgnore]
        public System.Exception e;
        [XmlElement]
        public string text { get; set; }

        public virtual bool isSuccess()
        {
            if (e != null)
            {
                return false;
            }

            return true;
        }

        public virtual System.Exception getException()
        {
            return e;
        }

        /// <summary>
        /// A new serializer is created on each call. Deserialization errors surface from
        /// XmlSerializer as InvalidOperationException.
        /// </summary>
        public static T Parse<T>(Stream stream) where T : BrXmlRootElement
        {
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }

        public class TestSerializer : XmlSerializer
        {
            public TestSerializer()
            {
            }
        }
    }
}
