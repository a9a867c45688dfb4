/*
 * Pairs a download outcome with its value and HTTP status code; HttpService returns one from each
 * path and uses ServiceUnavailable as the status whenever an exception ended the request.
 */
using System;
using System.Net;

namespace Updater.Wpf.Model
{
    public enum HttpServiceResult
    {
        Success,
        Canceled,
        Failed,
    }

    public struct HttpResult<T> : IDisposable
    {
        public HttpServiceResult Result { get; private set; }

        public HttpStatusCode StatusCode { get; private set; }

        public T Value { get; private set; }

        public HttpResult(HttpServiceResult result, T value, HttpStatusCode statusCode)
        {
            this.Result = result;
            this.Value = value;
            this.StatusCode = statusCode;
        }

        /// <summary>
        /// リソースを解放します
        /// </summary>
        public void Dispose()
        {
            // Only a value that implements IDisposable is disposed, so for byte[] or bool values
            // this does nothing.
            if (Value is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
    }
}
