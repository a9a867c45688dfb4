/*
 * Turns a raw, possibly missing integer into a ScanSourceType, returning UnKnown when the value is
 * null or matches no defined member.
 */
using System;

namespace Norvirex.AppDevKit.Query2.Device.ScanCountInfo
{
    public static class RawDataToScanSourceType
    {
        public static ScanSourceType Change(int? sourceType)
        {
            if (sourceType.HasValue)
            {

                if (Enum.IsDefined(typeof(ScanSourceType), sourceType.Value))
                    return (ScanSourceType)sourceType.Value;
                else
                    return ScanSourceType.UnKnown;
            }
            return ScanSourceType.UnKnown;
        }
    }
}
