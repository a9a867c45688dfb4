namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// QueryService.GetStatus関数の取得結果を示すクラスです。
    /// </summary>
    public class QueryServiceResult
    {
        /// <summary>
        /// 実行結果
        /// </summary>
        public QueryState Result
        {
            get; private set;
        }

        /// <summary>
        /// 詳細情報
        /// </summary>
        public string Detail
        {
            get; private set;
        }

        /// <summary>
        /// エラー位置
        /// </summary>
        public string ErrorLocation
        {
            get; private set;
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="result">実行結果</param>
        /// <param name="detail">詳細情報</param>
        /// <param name="errorLocation">エラー位置</param>
        public QueryServiceResult(QueryState result, string detail = "", string errorLocation = null)
        {
            this.Result = result;
            this.Detail = detail;
            this.ErrorLocation = errorLocation;
        }
    }
}
