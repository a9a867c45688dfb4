/*
 * Serializes a BrXmlRootElement subtype to XML bytes under a caller-chosen root name and
 * namespaces, and carries those bytes as an HTTP body.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Xml.Serialization;
using Norvirex.DataControl;

namespace Norvirex.Connection.Network.DataControlHttp
{
    public class BrXmlHttpContent : ByteArrayContent
    {
        /// <summary>
        /// The framework does not cache XmlSerializer instances built with an XmlRootAttribute, so
        /// each (type, root name) pair is built once here and reused across threads.
        /// </summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string>, XmlSerializer> serializers =
            new ConcurrentDictionary<Tuple<Type, string>, XmlSerializer>();

        private BrXmlHttpContent(byte[] content)
            : base(content)
        {
        }

        public static BrXmlHttpContent Create<T>(XmlSerializerNamespaces ns, string localName, T root) where T : BrXmlRootElement
        {
            // Serialize the root element to XML text.
            XmlSerializer xs = serializers.GetOrAdd(Tuple.Create(typeof(T), localName),
                key => new XmlSerializer(key.Item1, new XmlRootAttribute(key.Item2)));
            using (MemoryStream strm = new MemoryStream())
            {
                xs.Serialize(strm, root, ns);
                return new BrXmlHttpContent(strm.ToArray());
            }
        }
    }
}
