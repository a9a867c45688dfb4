using System;

namespace Norvirex.DataControl
{
    /// <summary>
    /// SERIO のコマンド作成ユーティリティクラス
    /// </summary>
    public static class BrSerioCmdUtility
    {
        /// <summary>
        /// 指定文字列が null や長さ = 0 であるならば null を、
        /// そうでないなら指定文字列自身を返す
        /// </summary>
        /// <param name="s">文字列</param>
        /// <returns>null または 指定文字列</returns>
        public static string StringOrNull(string s)
        {
            if (String.IsNullOrEmpty(s))
            {
                return null;
            }
            return s;
        }
    }
}
