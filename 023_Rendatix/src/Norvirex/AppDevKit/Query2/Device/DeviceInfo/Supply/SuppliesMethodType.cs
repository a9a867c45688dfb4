using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// How ink/toner is supplied; the numbers are the device's raw supply method value (SuppliesMethodTypeParser matches them). The numbers are not in the repo; chosen here.
    /// </summary>
    [DataContract]
    public enum SuppliesMethodType
    {
        [EnumMember] Unknown = -1,
        [EnumMember] None = 0,
        [EnumMember] Cartridge = 1,
        [EnumMember] Tank = 2,
    }
}
