using System;

namespace Norvirex.Common
{
    /// <summary>
    /// Device vendor ID
    /// </summary>
    [CLSCompliant(false)]
    public enum BrVendor : UInt16
    {
        BR = 0x4F9,
        JL = 0x17EF,
        EF = 0x550,
        /// <summary>
        /// The names the discovery (004) uses for the vendor IDs above.
        /// </summary>
        Rendatix = BR,
        Lenovo = JL,
        FujiXerox = EF,
        /// <summary>
        /// UInt16.MaxValue is the largest value the underlying type allows.
        /// </summary>
        All = UInt16.MaxValue
    };
}
