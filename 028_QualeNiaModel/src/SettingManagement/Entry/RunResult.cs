using System;

namespace QualeNia.Model.SettingManagement.Entry
{
    #region 構造体

    /// <summary>
    /// Entryの起動操作結果を保持する。
    /// </summary>
    public struct RunResult
    {
        /// <summary>
        /// 起動に成功したか否か
        /// </summary>
        public bool Succeed { get; private set; }

        /// <summary>
        /// 起動に失敗した際の例外
        /// </summary>
        public Exception Ex { get; private set; }

        /// <summary>
        /// 起動操作結果を生成する。
        /// </summary>
        /// <param name="succeed">起動に成功したか否か</param>
        /// <param name="ex">起動に失敗した際の例外</param>
        public RunResult(bool succeed, Exception ex = null)
            : this()
        {
            // Ex is left null for success results, so callers check Succeed before reading Ex.
            this.Succeed = succeed;
            this.Ex = ex;
        }
    }

    #endregion
}
