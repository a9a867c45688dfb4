namespace Norvirex.Common.Device
{
    /// <summary>
    /// Color process
    /// </summary>
    public enum BrColorProcessing
    {
        /// <summary>
        /// BlackAndWhite is value 0, while BrPageImageParams defaults to FullColor instead.
        /// </summary>
        BlackAndWhite, // Black and White
        Grayscale,    // Gray scale
        FullColor,   // Full color
        AutomaticGrayscale // Gray scale chosen automatically
    }

}
