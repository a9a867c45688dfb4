using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Rendatix.Connection.Network.DataControlHttp
{
    public class BrMultipartContentBase
    {
        /**
        * Returns the Content Headers
        * Not modifiable.
        */
        public HttpContentHeaders Headers { get; private set; }

        /**
        * Returns the Content-ID
        * If Missing parameter, return "".
        */
        public String ContentID
        {
            // When the header repeats, only the first Content-ID value is returned.
            get
            {
                String contentID = "";
                if (Headers.Contains("Content-ID"))
                {
                    foreach (String value in Headers.GetValues("Content-ID"))
                    {
                        contentID = value;
                        break;
                    }
                }
                return contentID;
            }
        }

        /**
        * Returns the Content Type。
        * If Missing parameter, return "".
        */
        public String ContentType
        {
            get
            {
                String contentType = "";
                if (Headers.ContentType != null)
                {
                    // Includes parameters, for example "multipart/mixed; boundary=abc", not just
                    // the media type.
                    contentType = Headers.ContentType.ToString();
                }

                return contentType;
            }
        }

        /**
        * Returns the Body branch Name.
        * If Missing parameter, return "".
        */
        public String BodyName
        {
            get
            {
                String bodyName = "";
                if (Headers.ContentDisposition != null)
                {
                    // Name is null when the disposition has no name parameter, so this can still
                    // return null.
                    bodyName = Headers.ContentDisposition.Name;
                }

                return bodyName;
            }
        }

        /**
        * Return a value indicating whether BrMultipartContents.
        * If true, there is a need to use <see cref="BrMultipartContents"/> class.
        */
        public virtual bool IsMultipart
        {
            get { return false; }
        }

        /// <summary>
        /// The headers are kept by reference, not copied.
        /// </summary>
        protected BrMultipartContentBase (HttpContentHeaders header)
        {
            this.Headers = header;
        }
    }
}
