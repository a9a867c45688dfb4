namespace Norvirex.Common.Device
{
    /// <summary>
    /// Print color matching
    /// </summary>
    public enum BrPrintColorMatching
    {
        /// <summary>
        /// ContentOriginal is value 0 and the default of unset fields.
        /// </summary>
        ContentOriginal,
        SlowDryPrint,
        CopyQuality
    }
}
