using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// Colour of an ink/toner supply (same numbers as the SuppliesDetailedType colours).
    /// </summary>
    [DataContract]
    public enum InkTonerColorType
    {
        [EnumMember] None = 0,
        [EnumMember] Black = SuppliesDetailedType.BlackInkToner,
        [EnumMember] Cyan = SuppliesDetailedType.CyanInkToner,
        [EnumMember] Magenta = SuppliesDetailedType.MagentaInkToner,
        [EnumMember] Yellow = SuppliesDetailedType.YellowInkToner,
    }
}
