namespace Norvirex.DataControl
{
    /// <summary>
    /// SERIO Null イベントデータ
    /// </summary>
    public class BrNullEvent : BrSerioEventException
    {
        /// <summary>
        /// Events with no result code are always treated as successful.
        /// </summary>
        public override bool isSuccess()
        {
            return true;
        }
    }
}
