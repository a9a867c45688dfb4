using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// Paper tray of a paper supply entry.
    /// </summary>
    [DataContract]
    public enum PaperTrayType
    {
        [EnumMember] Unknown,
        [EnumMember] Tray1,
        [EnumMember] Tray2,
        [EnumMember] Tray3,
        [EnumMember] Tray4,
        [EnumMember] Tray5,
        [EnumMember] Tray6,
    }
}
