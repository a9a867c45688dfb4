namespace Norvirex.Common.Device
{
    /// <summary>
    /// Date for print output face direction
    /// </summary>
    public enum BrPrintOutputFaceDirection
    {
        /// <summary>
        /// Unavailable is value 0, so an unset field reads as Unavailable.
        /// </summary>
        Unavailable,
        FaceUp,
        FaceDown
    }
}
