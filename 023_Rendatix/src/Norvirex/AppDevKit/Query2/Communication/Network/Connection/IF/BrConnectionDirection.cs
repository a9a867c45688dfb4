/*
 * Names which side of a connection an operation applies to: both, input or output.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    public enum BrConnectionDirection
    {
        // 送受信
        Both = 0,
        // 受信
        Input = 1,
        // 送信
        Output = 2
    }
}
