using System.IO;
using System.Net.Http;
using System.Xml.Serialization;
using Norvirex.DataControl;

namespace Norvirex.Connection.Network.DataControlHttp
{
    /// <summary>
    /// HTTP body holding serialized XML bytes. No Content-Type header is set here.
    /// </summary>
    public class BrXmlHttpContent : ByteArrayContent
    {
        private BrXmlHttpContent(byte[] content)
            : base(content)
        {
        }

        /// <summary>
        /// localName replaces T's own root element name, and ns decides which namespace prefixes
        /// are written.
        /// </summary>
        public static BrXmlHttpContent Create<T>(XmlSerializerNamespaces ns, string localName, T root) where T : BrXmlRootElement
        {
            // Serialize the root element to XML text.
            XmlSerializer xs = new XmlSerializer(typeof(T), new XmlRootAttribute(localName));
            using (MemoryStream strm = new MemoryStream())
            {
                xs.Serialize(strm, root, ns);
                // The bytes are copied out before the stream is disposed.
                return new BrXmlHttpContent(strm.ToArray());
            }
        }
    }
}
