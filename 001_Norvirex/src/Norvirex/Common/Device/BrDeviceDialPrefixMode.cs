using System.Security;
using System.Security.Permissions;

namespace Norvirex.Common.Device
{
    /// <summary>
    /// Device 0 Dial Prefix
    /// </summary>
    public enum BrDeviceDialPrefixMode
    {
        /// <summary>
        /// Off is value 0, so an unset field reads as Off, not Unknown.
        /// </summary>
        Off,
        On,
        Always,
        Unknown,
    }
}
