namespace Norvirex.DataControl
{
    /// <summary>
    /// [JObStarted] ジョブ処理開始通知
    /// </summary>
    public class BrJobStartedEvent : BrNullEvent
    {

    }
}
