/*
 * Wraps an HttpWebResponse to expose its status, content type and body stream, and closes the
 * response on Dispose.
 */
using System;
using System.IO;
using System.Net;

namespace Rendatix.Connection.Network.DataControlHttp
{
    public class BrHttpResponse : IDisposable
    {

        private HttpWebResponse mResponse;
        private bool mDisposed;

        public virtual HttpStatusCode StatusCode
        {
            get { return mResponse.StatusCode; }
        }

        /// <summary>
        /// Calls GetResponseStream on each read; the stream must be read before this object is
        /// disposed, because Dispose closes the response.
        /// </summary>
        public virtual Stream ResponseStream 
        {
            get { return this.mResponse.GetResponseStream(); }
        }

        public virtual String ContentType
        {
           get { return this.mResponse.ContentType; }
        }

        public BrHttpResponse(HttpWebResponse response)
        {
            this.mResponse = response;

        }

        public void Dispose()
        {
          Dispose(true);
          GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
          if (mDisposed) {
            return;
          }

          // The finalizer passes false and leaves mResponse alone, since it is a managed object
          // that may already be finalized. After Dispose, mResponse is null, so the properties can
          // no longer be used.
          if (isDisposing) {
            if (this.mResponse != null) {
              this.mResponse.Close();
              this.mResponse = null;
            }
          }

          this.mDisposed = true;
        }

        ~BrHttpResponse()
        {
          Dispose(false); 
        }
    }
}
