using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData
{
    /// <summary>
    /// Severity of a device status. Unknown..Error carry the numbers of the printer's hrDeviceStatus
    /// (1 unknown, 2 running, 3 warning, 5 down), which the SNMP status query casts to this type;
    /// Offline is the default value. The ST_ names are the status message table's (016) names for
    /// its severities 0..3 (critical counts as error).
    /// </summary>
    [DataContract]
    public enum StatusType
    {
        [EnumMember] Offline = 0,
        [EnumMember] Unknown = 1,
        [EnumMember] Ready = 2,
        [EnumMember] Warning = 3,
        [EnumMember] Error = 5,
        [EnumMember] Undefine = -1,
        [EnumMember] UntestableValue = -2,
        ERROR = Error,
        ST_Normal = Ready,
        ST_Warning = Warning,
        ST_Error = Error,
        ST_Critical = Error,
        ST_Unknown = Unknown,
    }
}
