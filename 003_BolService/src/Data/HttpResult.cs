/*
 * Carries the outcome of one HttpService call: the value, the HTTP status and any caught
 * exception. Disposing it disposes the value when that value is disposable, such as a response
 * stream.
 */
using System;
using System.Net;

namespace BolService.Data
{
    /// <summary>
    /// Result of http access
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal struct HttpResult<T> : IDisposable
    {
        public HttpStatusCode StatusCode { get; private set; }
        public T Value { get; private set; }
        public Exception Exception { get; private set; }

        public HttpResult(T value, HttpStatusCode statusCode, Exception exception = null)
        {
            Value = value;
            StatusCode = statusCode;
            Exception = exception;
        }

        public void Dispose()
        {
            (Value as IDisposable)?.Dispose();
        }
    }
}
