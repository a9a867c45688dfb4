/*
 * Builds BrHttpRequest objects for GET, PUT, POST and DELETE from one shared
 * RequestInitializeContext. Each Build method creates a fresh HttpWebRequest through
 * CreateRequest. CreateRequest applies the context's headers, timeouts and certificate callback,
 * and takes the User-Agent and Digest credentials from the config. The Build method then sets the
 * verb and wraps the request with the context's retry count. The context is held by reference, so
 * changes made to it later apply to requests built afterwards.
 */
using Rendatix.DataControl;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Rendatix.Connection.Network.DataControlHttp
{
    public class BrHttpRequestFactory
    {
        /// <summary>
        /// Settings read by CreateRequest; for the fields it guards, a zero, negative, empty or
        /// null value leaves the HttpWebRequest default in place.
        /// </summary>
        public class RequestInitializeContext
        {
            public int BufferSize { get; set; }
            public int Timeout { get; set; }
            public int ReadWriteTimeout { get; set; }
            public int ConnectionLimit { get; set; }
            public bool AllowAutoRedirect { get; set; }
            public String Accept { get; set; }
            public String AcceptEncoding { get; set; }
            public bool ConnectionClose { get; set; }
            public int RetryCount { get; set; }
            public bool PreAuthenticate { get; set; }
            public IBrSerioControlConfig Config { get; set; }
            public RemoteCertificateValidationCallback CertificateValidationCallback { get; set; }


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


        /// <summary>
        /// Returns false for any certificate and any policy errors, so as a validation callback it
        /// rejects every server certificate.
        /// </summary>
        public static bool DefaultCertificateValidation (object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
        {
            return false;
        }

        private RequestInitializeContext mContext;

        public BrHttpRequestFactory(RequestInitializeContext context)
        {
            // A null context gets the defaults set in RequestInitializeContext.
            if (context == null)
                context = new RequestInitializeContext();

            mContext = context;
        }

        public BrHttpRequest BuildGetRequest(Uri uri)
        {
            // A GET has no body, so Execute skips the buffering and writing steps.
            HttpWebRequest request = CreateRequest(uri, mContext);
            request.Method = "GET";
            return CreateBrHttpRequest(request, null, mContext.RetryCount);

        }

        public BrHttpRequest BuildPutRequest(Uri uri, HttpContent content)
        {
            HttpWebRequest request = CreateRequest(uri, mContext);
            request.Method = "PUT";
            return CreateBrHttpRequest(request, content, mContext.RetryCount);
        }

        public BrHttpRequest BuildPostRequest(Uri uri, HttpContent content)
        {
            HttpWebRequest request = CreateRequest(uri, mContext);
            request.Method = "POST";
            return CreateBrHttpRequest(request, content, mContext.RetryCount);
        }

        public BrHttpRequest BuildDeleteRequest(Uri uri, HttpContent content)
        {
            HttpWebRequest request = CreateRequest(uri, mContext);
            request.Method = "DELETE";
            return CreateBrHttpRequest(request, content, mContext.RetryCount);
        }

        private static HttpWebRequest CreateRequest(Uri uri, RequestInitializeContext context)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.CreateHttp(uri);

            request.PreAuthenticate = context.PreAuthenticate;

            if (!string.IsNullOrEmpty(context.Accept))
                request.Accept = context.Accept;

            if (!string.IsNullOrEmpty(context.AcceptEncoding))
                request.Headers.Set(HttpRequestHeader.AcceptEncoding, context.AcceptEncoding);

            // ServicePoint is shared by requests to the same scheme and host, so this setting and
            // the connection limit below also reach other requests to that endpoint.
            if (context.BufferSize > 0)
                    request.ServicePoint.ReceiveBufferSize = context.BufferSize;

            request.AllowAutoRedirect = context.AllowAutoRedirect;

            if (context.ReadWriteTimeout > 0)
                request.ReadWriteTimeout = context.ReadWriteTimeout;

            if (context.CertificateValidationCallback != null)
                request.ServerCertificateValidationCallback = context.CertificateValidationCallback;

            if (context.Config != null)
            {
                String agent = context.Config.getPhoenixUA();
                if (!string.IsNullOrEmpty(agent))
                    request.UserAgent = agent;

                String name = context.Config.getPhoenixUsername();
                String password = context.Config.getPhoenixPassword();
                // Credentials are added only when both name and password are non-null. They are
                // offered only for the Digest scheme and only for this uri prefix.
                if (name != null && password != null)
                {
                    CredentialCache credentialCache = new CredentialCache();
                    credentialCache.Add(uri, "Digest", new NetworkCredential(name, password));
                    request.Credentials = credentialCache;
                }
            }
            if (context.ConnectionLimit > 0)
                request.ServicePoint.ConnectionLimit = context.ConnectionLimit;

            // The connection is closed after each response, and the request goes straight to the
            // host with no proxy, whatever the system settings say.
            request.KeepAlive = false;
            request.Proxy = null;

            return request;
        }

        protected internal virtual BrHttpRequest CreateBrHttpRequest(HttpWebRequest webRequest, HttpContent content, int retryCout)
        {
            return new BrHttpRequest(webRequest, content, mContext.RetryCount);
        }
    }
}
