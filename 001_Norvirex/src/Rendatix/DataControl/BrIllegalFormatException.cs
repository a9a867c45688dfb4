using System;

namespace Rendatix.DataControl
{
    /// <summary>
    /// 不正なフォーマットであったり、XMLから値を取り出すとき変な値だったときに投げる。
    /// </summary>
    public class BrIllegalFormatException : Exception
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="arg0">メッセージ</param>
        /// <param name="arg1">例外</param>
        public BrIllegalFormatException(String arg0, Exception arg1) : base(arg0, arg1)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="arg0">メッセージ</param>
        public BrIllegalFormatException(String arg0) : base(arg0)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="arg0">メッセージ</param>
        public BrIllegalFormatException(Exception arg0) : base(arg0.Message, arg0)
        { }

    }
}
