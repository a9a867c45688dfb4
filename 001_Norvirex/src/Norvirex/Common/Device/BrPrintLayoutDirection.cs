namespace Norvirex.Common.Device
{
    /// <summary>
    /// Page layout direction
    /// </summary>
    public enum BrPrintLayoutDirection
    {
        /// <summary>
        /// Values are implicit, and RightThenBottom is 0 as well as the BrPageImageParams default.
        /// </summary>
        RightThenBottom,    //Default value in API
        BottomThenRight,
        LeftThenBottom,
        BottomThenLeft
    }
}
