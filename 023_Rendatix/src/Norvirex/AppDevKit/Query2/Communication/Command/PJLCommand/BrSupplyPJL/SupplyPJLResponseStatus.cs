/*
 * Three reply states for a supply query, numbered 0 to 2: DataCnt, DataEnd and Error.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
    /// <summary>
    /// SupplyInfo取得時のコマンドレスポンスステータス列挙型
    /// </summary>
    public enum SupplyPJLResponseStatus
    {
        DataCnt = 0,
        DataEnd = 1,
        Error = 2
    }
}
