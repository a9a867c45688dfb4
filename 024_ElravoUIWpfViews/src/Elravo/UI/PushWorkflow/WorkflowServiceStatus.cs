namespace Elravo.UI.PushWorkflow
{
    /// <summary>
    /// プッシュワークフローサービスのステータス.
    /// </summary>
    public enum WorkflowServiceStatus : byte
    {
        /// <summary>
        /// 正常終了.
        /// </summary>
        Success = 0x00,

        /// <summary>
        /// 処理中のエラー.
        /// </summary>
        ErrorGeneral = 0x80,

        /// <summary>
        /// 処理対象のアイテムが無い.
        /// </summary>
        ErrorNotFoundItem,

        /// <summary>
        /// 事前処理エラー.
        /// </summary>
        ErrorPreexecution,

        /// <summary>
        /// プロトコルエラー.
        /// </summary>
        ErrorInvalidProtocol = 0xC0,

        /// <summary>
        /// サービス未起動エラー.
        /// </summary>
        ErrorServiceNotFound,

        /// <summary>
        /// 接続エラー.
        /// </summary>
        ErrorConnectionFailure,
    }
}
