/*
 * Carries the string error code that NetWork passes to ConnectErrHandler subscribers; NetWork
 * reuses a single instance for every raise.
 */
using System;

namespace ZenreNia
{
    // 外部クラスにエラーコード情報を通知するクラス
    public class ConnectErrorEventArgs : EventArgs
    {
        private String errorCode;
        public string ErrorCode
        {
            get
            {
                return this.errorCode;
            }
            set
            {
                this.errorCode = value;
            }
        }
    }
}
