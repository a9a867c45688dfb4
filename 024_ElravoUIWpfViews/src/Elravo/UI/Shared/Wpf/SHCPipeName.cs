namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// メッセージ送受信に使用する名前付きパイプの名称を定義する.
    /// </summary>
    public static class SHCPipeName
    {
        /// <summary>
        /// コマンドリクエスト・レスポンスを送受信するための名前付きパイプ.
        /// </summary>
        public const string RequestCommand = "iPSReceiveRequestCommandPipe_YA";

        /// <summary>
        /// 通知イベントメッセージを送受信するための名前付きパイプ.
        /// </summary>
        public const string NotifyEvent = "iPSNotifyEventPipe_YA";
    }
}
