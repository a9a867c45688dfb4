/*
 * Wraps an HttpWebResponse so callers can read its status, content type and body stream, then
 * close it through IDisposable.
 */
using System;
using System.IO;
using System.Net;

namespace Norvirex.Connection.Network.DataControlHttp
{
    public class BrHttpResponse: IDisposable
    {
        private HttpWebResponse mResponse;
        private bool mDisposed;

        public virtual HttpStatusCode StatusCode
        {
            get { return mResponse.StatusCode; }
        }

        public virtual Stream ResponseStream
        {
            get { return mResponse.GetResponseStream(); }
        }

        public virtual string ContentType
        {
            get { return mResponse.ContentType; }
        }

        public BrHttpResponse(HttpWebResponse response)
        {
            mResponse = response;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose acts once; afterwards mResponse is null, so reading the properties above throws
        /// NullReferenceException. The finalizer path passes false and closes nothing, leaving the
        /// managed response to its own cleanup.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (mDisposed)
                return;

            if (isDisposing && mResponse != null)
            {
                mResponse.Close();
                mResponse = null;
            }

            mDisposed = true;
        }

        ~BrHttpResponse()
        {
            Dispose(false);
        }
    }
}
