/*
 * Input trays numbered from zero in order, with AutoTray at 0 and DefaultTray at 7.
 */
namespace Norvirex.Common.Device
{
    /// <summary>
    /// Paper feeding trays
    /// </summary>
    public enum BrPaperFeedingTray
    {
        AutoTray,
        MPTray,
        Tray1,
        Tray2,
        Tray3,
        Tray4,
        Tray5,
        DefaultTray
    }
}
