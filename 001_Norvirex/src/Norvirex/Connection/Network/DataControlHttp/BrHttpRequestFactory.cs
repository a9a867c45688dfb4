/*
 * Builds HttpWebRequest objects from one shared RequestInitializeContext and wraps each in a
 * BrHttpRequest with the context's retry count. In CreateRequest, options left empty or
 * non-positive keep the platform default, while redirects, pre-authentication, KeepAlive and proxy
 * are always assigned. When a config is present, it supplies the User-Agent. If its user name and
 * password are both non-null, it also supplies Digest credentials bound to the request URI.
 */
using Norvirex.DataControl;
using System;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;

namespace Norvirex.Connection.Network.DataControlHttp
{
    public class BrHttpRequestFactory
    {
        private RequestInitializeContext mContext;

        public static bool DefaultCertificateValidation(
      object sender, X509Certificate cert,
      X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            // Returning false rejects the server certificate whatever the policy errors are.
            return false;
        }

        public BrHttpRequestFactory(RequestInitializeContext context)
        {
            // A null context falls back to the defaults set in RequestInitializeContext, so every
            // build method can read mContext without null checks.
            if (context == null)
            {
                context = new RequestInitializeContext();
            }

            this.mContext = context;
        }

        public BrHttpRequest BuildGetRequest(Uri uri)
        {
            HttpWebRequest webRequest = BrHttpRequestFactory.CreateRequest(uri, this.mContext);
            webRequest.Method = "GET";

            // GET carries no body, so BrHttpRequest.Execute never opens a request stream for it.
            return this.CreateBrHttpRequest(webRequest, null, this.mContext.RetryCount);

        }

        public BrHttpRequest BuildPutRequest(Uri uri, HttpContent content)
        {
            HttpWebRequest webRequest = BrHttpRequestFactory.CreateRequest(uri, this.mContext);
            webRequest.Method = "PUT";

            return this.CreateBrHttpRequest(webRequest, content, this.mContext.RetryCount);
        }

        public BrHttpRequest BuildPostRequest(Uri uri, HttpContent content)
        {
            HttpWebRequest webRequest = BrHttpRequestFactory.CreateRequest(uri, this.mContext);
            webRequest.Method = "POST";

            return this.CreateBrHttpRequest(webRequest, content, this.mContext.RetryCount);
        }

        public BrHttpRequest BuildDeleteRequest(Uri uri, HttpContent content)
        {
            HttpWebRequest webRequest = BrHttpRequestFactory.CreateRequest(uri, this.mContext);
            webRequest.Method = "DELETE";

            return this.CreateBrHttpRequest(webRequest, content, this.mContext.RetryCount);
        }

        private static HttpWebRequest CreateRequest(Uri uri, RequestInitializeContext context)
        {
            HttpWebRequest webRequest = HttpWebRequest.CreateHttp(uri);
            webRequest.PreAuthenticate = context.PreAuthenticate;

            if (!string.IsNullOrEmpty(context.Accept))
            {
                webRequest.Accept = context.Accept;
            }

            if (!string.IsNullOrEmpty(context.AcceptEncoding))
            {
                webRequest.Headers.Set(HttpRequestHeader.AcceptEncoding, context.AcceptEncoding);
            }

            // ServicePoint is shared by every request to the same scheme, host and port, so the
            // buffer size here and the connection limit below also change those other requests.
            // With the default limit of one, such requests run one at a time.
            if (context.BufferSize > 0)
            {
                webRequest.ServicePoint.ReceiveBufferSize = context.BufferSize;
            }


            webRequest.AllowAutoRedirect = context.AllowAutoRedirect;

            // The default of -1 fails this test, so the platform's own read/write timeout stays in
            // force unless a positive value is configured.
            if (context.ReadWriteTimeout > 0)
            {
                webRequest.ReadWriteTimeout = context.ReadWriteTimeout;
            }

            if (context.CertificateValidationCallback != null)
            {
                webRequest.ServerCertificateValidationCallback = context.CertificateValidationCallback;
            }

            if (context.Config != null)
            {
                string PhoenixUA = context.Config.getPhoenixUA();
                if (!string.IsNullOrEmpty(PhoenixUA))
                {
                    webRequest.UserAgent = PhoenixUA;
                }

                string PhoenixUsername = context.Config.getPhoenixUsername();
                string PhoenixPassword = context.Config.getPhoenixPassword();
                // An empty user name or password still passes this check; only null skips
                // credentials, which leaves BrHttpRequest to fill in its fallback.
                if (PhoenixUsername != null && PhoenixPassword != null)
                {
                    CredentialCache creds = new CredentialCache();
                    // The cache entry matches only this URI prefix and a Digest challenge, so a
                    // server asking for another scheme gets no credentials from it.
                    creds.Add(uri, "Digest", new NetworkCredential(PhoenixUsername, PhoenixPassword));
                    webRequest.Credentials = creds;
                }
            }

            if (context.ConnectionLimit > 0)
            {
                webRequest.ServicePoint.ConnectionLimit = context.ConnectionLimit;
            }

            // Not keep connection.
            webRequest.KeepAlive = false;

            // UseProxy = false
            webRequest.Proxy = null;
            // With KeepAlive off, each request sends Connection: close. With Proxy null, it
            // connects directly whatever the system proxy is.
            return webRequest;
        }

        protected internal virtual BrHttpRequest CreateBrHttpRequest(HttpWebRequest webRequest, HttpContent content, int retryCout)
        {
            return new BrHttpRequest(webRequest, content, mContext.RetryCount);
        }

        /**
         * Inner class for initializing an HTTP connection.
         */
        public class RequestInitializeContext
        {
            /// <summary>
            /// BufferSize, ReadWriteTimeout and ConnectionLimit take effect only when positive, and
            /// Accept and AcceptEncoding only when non-empty. RetryCount is the number of attempts,
            /// with zero or less treated as one.
            /// </summary>
            public int BufferSize { get; set; }
            public int Timeout { get; set; }
            public int ReadWriteTimeout { get; set; }
            public int ConnectionLimit { get; set; }
            public bool AllowAutoRedirect { get; set; }
            public string Accept { get; set; }
            public string AcceptEncoding { get; set; }
            public bool ConnectionClose { get; set; }
            public int RetryCount { get; set; }
            public bool PreAuthenticate { get; set; }
            public IBrSerioControlConfig Config { get; set; }
            public System.Net.Security.RemoteCertificateValidationCallback CertificateValidationCallback { get; set; }

            public RequestInitializeContext()
            {
                BufferSize = 8192;
                Timeout = 1000;
                ReadWriteTimeout = -1;
                ConnectionLimit = 1;
                AllowAutoRedirect = false;
                Accept = "";
                AcceptEncoding = "";
                ConnectionClose = false;
                RetryCount = 1;
                PreAuthenticate = false;
                Config = null;
                CertificateValidationCallback = null;
            }
        }
    }
}
