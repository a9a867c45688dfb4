/*
 * Session closed event; success means the inherited ErrorInfo equals 1.
 */
namespace Norvirex.DataControl
{
    public class BrSessionClosedEvent : BrErrorInfoEvent
    {
    }
}
