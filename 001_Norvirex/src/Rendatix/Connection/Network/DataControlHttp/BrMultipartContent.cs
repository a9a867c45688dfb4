/*
 * A single non-multipart part: its content headers, kept by the base class, plus the raw body
 * bytes as they were read.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace Rendatix.Connection.Network.DataControlHttp
{
    public class BrMultipartContent : BrMultipartContentBase
    {
        /**
        * Returns Content
        * Not modifiable.
        */
        public byte[] ContentBody { get; private set; }

        internal BrMultipartContent (HttpContentHeaders header, byte[] body)
        : base(header)
        {
            this.ContentBody = body;
        }
    }
}
