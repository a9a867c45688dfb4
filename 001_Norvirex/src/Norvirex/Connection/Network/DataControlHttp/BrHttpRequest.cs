/*
 * Wraps one HttpWebRequest plus optional body content and sends it in a retry loop, where each
 * attempt writes the body to the request stream and then awaits the response. Only a timeout leads
 * to another attempt, and that attempt uses a fresh copy of the request because a used
 * HttpWebRequest cannot be sent twice. Any other WebException propagates. The
 * X-HTTP-Method-Override header must be set before Execute, since each copy takes its headers from
 * the request as it stands.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Norvirex.Connection.Network.DataControlHttp
{
    public class BrHttpRequest
    {
        public enum BrXHttpMethodOverride
        {
            PUT = 0,
            DELETE
        }

        private HttpWebRequest mRequest { get; set; }
        private HttpContent mRequestContent { get; set; }
        /// <summary>
        /// Number of attempts; the constructor keeps the default of one when given zero or a
        /// negative count.
        /// </summary>
        private int mTryCount = 1;

        // Constructor
        /**
         * @param request {@link HttpWebRequest}.
         * @param content {@link HttpContent}
         * @param tryCount number of attempts
         */
        public BrHttpRequest(HttpWebRequest request,HttpContent content, int tryCount)
        {
            mRequest = request;
            mRequestContent = content;
            if (tryCount > 0)
            {
                mTryCount = tryCount;
            }
        }

        /**
       * @return {@link BrHttpResponse}, or null when every attempt timed out
       * @throws WebException
       */
        public virtual async Task<BrHttpResponse> Execute()
        {
            HttpWebResponse webResponse = null;
            // With mTryCount 3 and two timeouts, the third attempt runs on a second copy; if that
            // one also times out, the loop ends with webResponse still null.
            for (int i = 0; i < mTryCount; i++)
            {
                try
                {
                    // A request that timed out cannot be sent again, so each retry uses a copy.
                    if (i > 0)
                    {
                        // The field is replaced, so a later CancelRequest aborts the copy now in
                        // flight rather than the spent original.
                        mRequest = CopyRequest(mRequest);
                    }
                    if (mRequestContent != null)
                    {
                        // The body is written again on every attempt, so mRequestContent must be
                        // readable more than once, as buffered content such as ByteArrayContent
                        // is.
                        using (Stream outputStream = await mRequest.GetRequestStreamAsync().ConfigureAwait(false))
                        {
                            await mRequestContent.CopyToAsync(outputStream).ConfigureAwait(false);
                        }
                    }

                    // The configured user and password (set by the factory) are kept; the fixed
                    // login is used only when the config gave none.
                    if (mRequest.Credentials == null)
                    {
                        mRequest.Credentials = new NetworkCredential("Public", "0000");
                    }
                    // SecurityProtocol is a static ServicePointManager setting, so this affects
                    // every request the process sends afterwards, not only this one.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    webResponse = (HttpWebResponse)await mRequest.GetResponseAsync().ConfigureAwait(false);
                    break;
                }
                catch (WebException e)
                {
                    if (e.Status != WebExceptionStatus.Timeout)
                    {
                        throw e;
                    }
                }
            }

            return (webResponse != null) ? new BrHttpResponse(webResponse) : null;
        }

        private static HttpWebRequest CopyRequest(HttpWebRequest source)
        {
            HttpWebRequest copy = WebRequest.CreateHttp(source.RequestUri);
            copy.Method = source.Method;
            copy.Timeout = source.Timeout;
            copy.ReadWriteTimeout = source.ReadWriteTimeout;
            copy.Credentials = source.Credentials;
            copy.PreAuthenticate = source.PreAuthenticate;
            copy.Proxy = source.Proxy;
            copy.ServerCertificateValidationCallback = source.ServerCertificateValidationCallback;
            copy.AllowAutoRedirect = source.AllowAutoRedirect;
            copy.KeepAlive = source.KeepAlive;
            copy.Accept = source.Accept;
            copy.UserAgent = source.UserAgent;
            foreach (string name in source.Headers.AllKeys)
            {
                // Restricted headers such as Accept, User-Agent or Connection throw when set
                // through the collection, so those are copied through their properties above.
                // Plain headers such as X-HTTP-Method-Override and Accept-Encoding come across
                // here.
                if (!WebHeaderCollection.IsRestricted(name))
                {
                    copy.Headers[name] = source.Headers[name];
                }
            }
            return copy;
        }

        public virtual void CancelRequest()
        {
            mRequest.Abort();
        }

        public void SetXHttpMethodOverride(BrXHttpMethodOverride method)
        {
            switch (method)
            {
                case BrXHttpMethodOverride.PUT:
                    // Headers.Set replaces any earlier value, so calling this twice leaves only
                    // the last verb.
                    mRequest.Headers.Set("X-HTTP-Method-Override", "PUT");
                    break;

                case BrXHttpMethodOverride.DELETE:
                    mRequest.Headers.Set("X-HTTP-Method-Override", "DELETE");
                    break;
            }
        }
    }
}
