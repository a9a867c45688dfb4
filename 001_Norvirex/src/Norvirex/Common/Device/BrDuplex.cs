namespace Norvirex.Common.Device
{
    /// <summary>
    /// Duplex setting
    /// </summary>
    public enum BrDuplex
    {
        Simplex,
        FlipOnLongEdge,
        /// <summary>
        /// BrScanImageProcessor turns even-indexed pages 180 degrees only for this value.
        /// </summary>
        FlipOnShortEdge
    }
}
