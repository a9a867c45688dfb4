/*
 * Wraps what BolService hands to callers: a value, a ResultCode for supported, not supported or
 * connection failed, and any exception caught along the way.
 */
using System;

namespace BolService.Data
{
    public struct ServiceResult<T>
    {
        public ResultCode ResultCode { get; private set; }
        public T Value { get; private set; }
        public Exception Exception { get; private set; }

        public ServiceResult(T v, ResultCode resultCode, Exception exception = null)
        {
            this.Value = v;
            this.ResultCode = resultCode;
            this.Exception = exception;
        }
    }
}
