/*
 * Result types returned by the query services: a generic carrier that pairs a QueryState with
 * either a value or error details, an error-details class, and a non-generic result made of a
 * state plus message strings. The chosen constructor decides which parts are filled; the others
 * keep their defaults.
 */
using System;

using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Rendatix.AppDevKit.Query2.LibraryInterface
{
    public class QueryServiceExResult<T>
    {
        public QueryState Result { get; }

        public T Value { get; }

        /// <summary>
        /// Constructors that don't set error details leave this empty-string pair. ErrorInformation
        /// is therefore null only if a caller passes null to the errorInfo constructor.
        /// </summary>
        public QueryServiceErrorInformation ErrorInformation { get; } = new QueryServiceErrorInformation("", "");

        public QueryServiceExResult(QueryState result, T value)
        {
            Result = result;
            Value = value;
        }

        public QueryServiceExResult(QueryState result, QueryServiceErrorInformation errorInfo)
        {
            Result = result;
            ErrorInformation = errorInfo;
        }

        public QueryServiceExResult(QueryState result, Exception e)
        {
            Result = result;
            ErrorInformation = new QueryServiceErrorInformation(e);
        }

        public QueryServiceExResult(QueryState result)
        {
            Result = result;
        }

        /// <summary>
        /// Shortcut for success. Value stays default(T) in every constructor except this one and
        /// the (result, value) one.
        /// </summary>
        public QueryServiceExResult(T value)
        {
            Result = QueryState.Success;
            Value = value;
        }
    }

    public class QueryServiceErrorInformation
    {
        public QueryServiceErrorInformation(string detail = "", string errorLocation = "")
        {
            Detail = detail;
            ErrorLocation = errorLocation;
        }

        /// <summary>
        /// ErrorLocation takes the exception's full type name, for example
        /// System.NotSupportedException, not a code position.
        /// </summary>
        public QueryServiceErrorInformation(Exception e)
        {
            Detail = e.Message;
            ErrorLocation = e.GetType().ToString();
        }

        public string Detail { get; private set; }

        public string ErrorLocation { get; private set; }
    }

    public class QueryServiceResult
    {
        public QueryState Result { get; private set; }

        public string Detail { get; private set; }

        public string ErrorLocation { get; private set; }

        /// <summary>
        /// Unlike QueryServiceErrorInformation, ErrorLocation defaults to null here while Detail
        /// defaults to an empty string.
        /// </summary>
        public QueryServiceResult(QueryState result, string detail = "", string errorLocation = null)
        {
            Result = result;
            Detail = detail;
            ErrorLocation = errorLocation;
        }
    }
}
