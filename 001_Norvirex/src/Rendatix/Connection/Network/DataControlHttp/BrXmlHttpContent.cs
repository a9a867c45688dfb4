/*
 * Serializes a BrXmlRootElement to XML bytes under a given root element name and namespaces, and
 * sends the bytes as a byte-array HTTP body.
 */
using Rendatix.DataControl;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Xml.Serialization;

namespace Rendatix.Connection.Network.DataControlHttp
{
    public class BrXmlHttpContent : ByteArrayContent
    {
        /// <summary>
        /// Holds one XmlSerializer per type and root name, each built once; the framework does not
        /// cache serializers made with an XmlRootAttribute, and they are costly to create.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, String>, XmlSerializer> serializers = new ConcurrentDictionary<Tuple<Type, String>, XmlSerializer>();
        private BrXmlHttpContent(Byte[] content) : base(content)
        {
        }
        public static BrXmlHttpContent Create<T>(XmlSerializerNamespaces ns, String localName, T root) where T : BrXmlRootElement
        {
            XmlSerializer xs = serializers.GetOrAdd(Tuple.Create(typeof(T), localName), key => new XmlSerializer(key.Item1, new XmlRootAttribute(key.Item2)));
            using (MemoryStream stream = new MemoryStream())
            {
                xs.Serialize(stream, root, ns);
                byte[] data = stream.ToArray();
                return new BrXmlHttpContent(data);
            }
        }
    }
}
