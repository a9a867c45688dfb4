namespace Norvirex.Common.Device
{
    /// <summary>
    /// Horiziontal alignment
    /// </summary>
    public enum BrHorizontalAlignment
    {
        /// <summary>
        /// Undefined is last, so an unset field reads as Left.
        /// </summary>
        Left,
        Center,
        Right,
        Undefined
    }
}
