/*
 * Output trays numbered implicitly from zero. Undefined is last, so adding a tray before it
 * renumbers it.
 */
namespace Norvirex.Common.Device
{
    /// <summary>
    /// Paper ejection tray
    /// </summary>
    public enum BrPaperEjectionTray
    {
        Auto,
        Tray1,
        Mailbox1,
        Mailbox2,
        Mailbox3,
        Mailbox4,
        Mailbox5,
        Mx_Stacker,
        Mx_Sorter,
        SFL,
        Undefined
    }
}
