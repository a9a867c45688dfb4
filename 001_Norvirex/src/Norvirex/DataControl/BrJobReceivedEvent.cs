/*
 * Job-received event with no fields; BrNullEvent makes it always succeed.
 */
namespace Norvirex.DataControl
{
    public class BrJobReceivedEvent : BrNullEvent
    {
    }
}
