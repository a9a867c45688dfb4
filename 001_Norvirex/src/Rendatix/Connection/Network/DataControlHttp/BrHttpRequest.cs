/*
 * Wraps one HttpWebRequest and its optional body, and sends it up to a set number of times, trying
 * again only when an attempt times out. An HttpWebRequest can be sent only once, so each retry
 * works on a copy made by CopyRequest, and the body is buffered first so it can be written again.
 * Execute returns a BrHttpResponse around the HttpWebResponse, or null when every attempt timed
 * out. SetXHttpMethodOverride must run before Execute so the header is on the request that gets
 * copied.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Rendatix.Connection.Network.DataControlHttp
{
    public class BrHttpRequest
    {
        public enum BrXHttpMethodOverride
        { PUT, DELETE };
        private HttpWebRequest mRequest { get; set; }
        private HttpContent mRequestContent { get; set; }

        /// <summary>
        /// Number of attempts; a constructor value of zero or less leaves it at 1.
        /// </summary>
        private int mTryCount = 1;

        public BrHttpRequest(HttpWebRequest request, HttpContent content, int tryCount )
        {
            mRequest = request;
            mRequestContent = content;
            if (tryCount > 0)
                this.mTryCount = tryCount;
        }

        public virtual async Task<BrHttpResponse> Execute()
        {
            // With a single attempt the content is streamed only once, so buffering is needed only
            // when it may be read again.
            if (mRequestContent != null && mTryCount > 1)
            {
                await mRequestContent.LoadIntoBufferAsync().ConfigureAwait(false);
            }
            for (int count = 0; count < mTryCount; count++)
            {
                try
                {
                    if (count > 0)
                    {
                        mRequest = CopyRequest(mRequest);
                    }
                    // The content is written again on every attempt, into a new HttpWebRequest after the first.
                    if (mRequestContent != null)
                    {
                        using (Stream request = await mRequest.GetRequestStreamAsync().ConfigureAwait(false))
                        {
                            await mRequestContent.CopyToAsync(request).ConfigureAwait(false);
                        }
                    }
                    HttpWebResponse response = (HttpWebResponse)await mRequest.GetResponseAsync().ConfigureAwait(false);
                    return new BrHttpResponse(response);
                }
                catch (WebException e)
                {
                    // Only a timeout leads to another attempt; any other WebException, such as an
                    // error status, ends Execute. With mTryCount 3 and two timeouts, the third
                    // attempt's response is returned; with three timeouts the loop ends and null
                    // is returned.
                    if (e.Status != WebExceptionStatus.Timeout)
                    {
                        throw e;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Aborts the request currently held, which after a retry is the latest copy.
        /// </summary>
        public virtual void CancelRequest()
        {
            this.mRequest.Abort();
        }

        private static HttpWebRequest CopyRequest(HttpWebRequest source)
        {
            HttpWebRequest copy = WebRequest.CreateHttp(source.RequestUri);
            copy.Method = source.Method;
            copy.Timeout = source.Timeout;
            copy.ReadWriteTimeout = source.ReadWriteTimeout;
            copy.Credentials = source.Credentials;
            copy.PreAuthenticate = source.PreAuthenticate;
            copy.CookieContainer = source.CookieContainer;
            copy.Proxy = source.Proxy;
            copy.ClientCertificates = source.ClientCertificates;
            copy.ServerCertificateValidationCallback = source.ServerCertificateValidationCallback;
            copy.AllowAutoRedirect = source.AllowAutoRedirect;
            copy.AutomaticDecompression = source.AutomaticDecompression;
            copy.KeepAlive = source.KeepAlive;
            copy.Accept = source.Accept;
            copy.ContentType = source.ContentType;
            copy.UserAgent = source.UserAgent;
            copy.Referer = source.Referer;
            // ContentLength is -1 when it was never set; only a set length is carried over.
            if (source.ContentLength >= 0)
                copy.ContentLength = source.ContentLength;
            foreach (string name in source.Headers.AllKeys)
            {
                // Restricted headers cannot be set through Headers and would throw; the ones
                // needed here are copied through the properties above instead.
                if (!WebHeaderCollection.IsRestricted(name))
                    copy.Headers[name] = source.Headers[name];
            }
            return copy;
        }

        public void SetXHttpMethodOverride(BrXHttpMethodOverride method)
        {
            switch (method)
            {
                case BrXHttpMethodOverride.PUT:
                    mRequest.Headers.Set("X-HTTP-Method-Override", "PUT");
                    break;

                case BrXHttpMethodOverride.DELETE:
                    mRequest.Headers.Set("X-HTTP-Method-Override", "DELETE");
                    break;
            }
        }
    }
}
