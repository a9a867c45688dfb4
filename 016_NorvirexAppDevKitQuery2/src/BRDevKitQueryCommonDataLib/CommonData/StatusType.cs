using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData
{
    /// <summary>
    /// Severity of a device status. The numbers 0..3 are the severity digits of the status
    /// message table (016) and of the device's status type value; the ST_ names are the
    /// message table's names for the same values.
    /// </summary>
    [DataContract]
    public enum StatusType
    {
        [EnumMember] Ready = 0,
        [EnumMember] Warning = 1,
        [EnumMember] Error = 2,
        [EnumMember] Critical = 3,
        [EnumMember] Offline = 4,
        [EnumMember] Unknown = -1,
        [EnumMember] Undefine = -2,
        [EnumMember] UntestableValue = -3,
        ERROR = Error,
        ST_Normal = Ready,
        ST_Warning = Warning,
        ST_Error = Error,
        ST_Critical = Critical,
        ST_Unknown = Unknown,
    }
}
