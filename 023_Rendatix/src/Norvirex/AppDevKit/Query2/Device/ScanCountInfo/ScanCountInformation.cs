/*
 * Holds one scan count paired with its source type; the nullable-int constructor maps a raw source
 * code through RawDataToScanSourceType.Change, so null or undefined codes become UnKnown.
 */
namespace Norvirex.AppDevKit.Query2.Device.ScanCountInfo
{
    public class ScanCountInformation
    {
        public int ScanCount { get; }

        public ScanSourceType SourceType { get; }

        public ScanCountInformation(ScanSourceType sourceType, int scanCount)
        {
            ScanCount = scanCount;
            SourceType = sourceType;
        }
        public ScanCountInformation(int? sourceType, int scanCount)
        {
            ScanCount = scanCount;
            SourceType = RawDataToScanSourceType.Change(sourceType);
        }
    }
}
