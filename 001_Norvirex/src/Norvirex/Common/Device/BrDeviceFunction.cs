namespace Norvirex.Common.Device
{
    /// <summary>
    /// Device functions
    /// </summary>
    public enum BrDeviceFunction
    {
        /// <summary>
        /// Values are implicit from 0, so an unset field reads as Print.
        /// </summary>
        Print,
        Scan,
        Fax,
        Status
    }
}
