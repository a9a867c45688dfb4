namespace Norvirex.Common.Device
{
    /// <summary>
    /// Label format
    /// </summary>
    public enum BrLabelFormat
    {
        /// <summary>
        /// No member is 0, so default(BrLabelFormat) matches none of these.
        /// </summary>
        BRJPC = 1, 
        HBP = 2,
    }
}
