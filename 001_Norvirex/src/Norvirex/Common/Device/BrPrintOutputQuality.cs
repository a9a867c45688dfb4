namespace Norvirex.Common.Device
{
    /// <summary>
    /// Print output quality
    /// </summary>
    public enum BrPrintOutputQuality
    {
        /// <summary>
        /// Draft is value 0, so an unset field means Draft, not Normal.
        /// </summary>
        Draft,
        Document,
        Photographic,
        Normal,
        Fine,
        Eco
    }
}
