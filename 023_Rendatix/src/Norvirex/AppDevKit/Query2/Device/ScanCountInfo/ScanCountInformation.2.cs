/*
 * Holds one scan count with its source, accepting either a typed source or a raw nullable integer
 * that is mapped to ScanSourceType.
 */
using System;


namespace Norvirex.AppDevKit.Query2.Device.ScanCountInfo
{
    public class ScanCountInformation
    {
        public int ScanCount { get; }
        public ScanSourceType SourceType { get; }
        public ScanCountInformation(ScanSourceType sourceType, int scanCount)
        {
            this.ScanCount = scanCount;
            this.SourceType = sourceType;
        }

        public ScanCountInformation(int? sourceType, int scanCount)
        {
            this.ScanCount = scanCount;
            this.SourceType = RawDataToScanSourceType.Change(sourceType);
        }
    }

    public static class RawDataToScanSourceType
    {
        /// <summary>
        /// Null and any integer that is not a defined ScanSourceType member both map to UnKnown; a
        /// defined value is cast directly.
        /// </summary>
        public static ScanSourceType Change(int? sourceType)
        {
            if (sourceType != null)
            {
                if (Enum.IsDefined(typeof(ScanSourceType), (int)sourceType) == false)
                {
                    return ScanSourceType.UnKnown;
                }

                return (ScanSourceType)sourceType;
            }

            return ScanSourceType.UnKnown;
        }
    }

}
