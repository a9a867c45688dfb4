namespace Norvirex.Common.Device
{
    /// <summary>
    /// Print margin
    /// </summary>
    public enum BrPrintMargin
    {
        Normal,
        /// <summary>
        /// Borderless gives negative offsets and margins, which enlarge the printable area.
        /// </summary>
        Borderless,
        NoMargin
    }
}
