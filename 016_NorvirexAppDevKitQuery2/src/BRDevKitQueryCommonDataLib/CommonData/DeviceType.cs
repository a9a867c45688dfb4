using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData
{
    /// <summary>
    /// Device family. The callers name it in two generations: DT_Laser / Laser stand for the
    /// laser/LED family (LASER_ messages), DT_Ds / SCANNER for document scanners (DS_ messages),
    /// InkJet for ink printers.
    /// </summary>
    [DataContract]
    public enum DeviceType
    {
        [EnumMember] Unknown = -1,
        [EnumMember] Other = 0,
        [EnumMember] Printer = 1,
        [EnumMember] MFC = 2,
        [EnumMember] LedPrinter = 3,
        [EnumMember] InkPrinter = 4,
        [EnumMember] Scanner = 5,
        [EnumMember] BrLite = 6,
        [EnumMember] Box = 7,
        Laser = LedPrinter,
        DT_Laser = LedPrinter,
        InkJet = InkPrinter,
        SCANNER = Scanner,
        DT_Ds = Scanner,
    }
}
