namespace Norvirex.Common.Device
{
    /// <summary>
    /// Print collate
    /// </summary>
    public enum BrPrintCollate
    {
        /// <summary>
        /// ON is value 0, so an unset field means collate on.
        /// </summary>
        ON,
        OFF
    }
}
