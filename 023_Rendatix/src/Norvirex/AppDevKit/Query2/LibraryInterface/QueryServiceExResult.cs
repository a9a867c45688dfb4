/*
 * Wraps the outcome of a query as a QueryState plus either a typed value or error details. Each
 * constructor fills a different combination, and QueryServiceErrorInformation carries the error
 * text and where it came from.
 */
using System;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// QueryService.GetStatus関数の取得結果を示すクラスです。
    /// </summary>
    public class QueryServiceExResult<T>
    {
        /// <summary>
        /// 実行結果
        /// </summary>
        public QueryState Result
        {
            get; private set;
        }

        /// <summary>
        /// 結果リスト
        /// </summary>
        public T Value
        {
            get; private set;
        }

        /// <summary>
        /// エラー情報
        /// </summary>
        public QueryServiceErrorInformation ErrorInformation { get; } = new QueryServiceErrorInformation("", "");

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="result">実行結果</param>
        /// <param name="value">結果リスト</param>
        public QueryServiceExResult(QueryState result, T value)
        {
            this.Result = result;
            this.Value = value;
        }

        /// <summary>
        /// 重複エラー用コンストラクター
        /// </summary>
        /// <param name="result">実行結果</param>
        /// <param name="errorInfo">エラー情報</param>
        public QueryServiceExResult(QueryState result, QueryServiceErrorInformation errorInfo)
        {
            // Constructors that do not set ErrorInformation keep its empty default, so it is
            // non-null unless a null errorInfo is passed here.
            this.Result = result;
            this.ErrorInformation = errorInfo;
        }
        
        /// <summary>
        /// 重複エラー用コンストラクター
        /// </summary>
        /// <param name="e">例外</param>
        public QueryServiceExResult(QueryState result, Exception e)
        {
            this.Result = result;
            this.ErrorInformation = new QueryServiceErrorInformation(e);
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="result">実行結果</param>
        public QueryServiceExResult(QueryState result)
        {
            // Value stays default(T), which is null for reference types, as in both error
            // constructors.
            this.Result = result;
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="value">結果リスト</param>
        public QueryServiceExResult(T value)
        {
            // Passing only a value always means Success; other states go through the two-argument
            // constructor.
            Result = QueryState.Success;
            Value = value;
        }
    }

    public class QueryServiceErrorInformation
    {
        public QueryServiceErrorInformation(string detail = "", string errorLocation = "")
        {
            // Both parts default to empty strings rather than null.
            Detail = detail;
            ErrorLocation = errorLocation;
        }
        public QueryServiceErrorInformation(Exception e)
        {
            // Detail takes the exception message and ErrorLocation the exception's full type name,
            // such as System.TimeoutException; a null exception throws NullReferenceException
            // here.
            Detail = e.Message;
            ErrorLocation = e.GetType().ToString();
        }
        public string Detail { get; private set; }
        public string ErrorLocation { get; private set; }
    }
}
