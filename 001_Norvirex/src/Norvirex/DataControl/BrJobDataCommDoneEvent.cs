/*
 * Job data communication done event with no fields; BrNullEvent always reports success.
 */
namespace Norvirex.DataControl
{
    public class BrJobDataCommDoneEvent : BrNullEvent
    {
    }
}
