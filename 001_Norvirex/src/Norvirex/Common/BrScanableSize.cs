namespace Norvirex.Common
{
    /// <summary>
    /// Scanable paper size
    /// </summary>
    enum BrScanableSize : int
    {
        /// <summary>
        /// Has no access modifier, so it is internal to this assembly.
        /// </summary>
        A4 = 0,
        A3 = 1
    }
}
