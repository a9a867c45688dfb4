using System;

namespace Rendatix.AppDevKit.Query2.Device.ScanCountInfo
{
    /// <summary>
    /// ScanCount情報格納クラス
    /// </summary>
    public class ScanCountInformation
    {
        /// <summary>
        /// Scan情報
        /// </summary>
        public int ScanCount { get; }

        /// <summary>
        /// ScanSource種類
        /// </summary>
        public ScanSourceType SourceType { get; }

        /// <summary>
        /// ScanCountInfomation クラスのコンストラクタ
        /// </summary>
        /// <param name="sourceType">SourceID</param>
        /// <param name="scanCount">ScanCount</param>
        public ScanCountInformation(ScanSourceType sourceType, int scanCount)
        {
            this.ScanCount = scanCount;
            this.SourceType = sourceType;
        }

        /// <summary>
        /// ScanCountInfomation クラスのコンストラクタ
        /// </summary>
        /// <param name="sourceType">SourceID</param>
        /// <param name="scanCount">ScanCount</param>
        public ScanCountInformation(int? sourceType, int scanCount)
        {
            this.ScanCount = scanCount;
            // A raw value that is null or not defined in ScanSourceType becomes UnKnown instead of
            // an undefined enum value.
            this.SourceType = RawDataToScanSourceType.Change(sourceType);
        }
    }

    /// <summary>
    /// RawDataをScanSourceTypeへ変換するクラス
    /// </summary>
    public static class RawDataToScanSourceType
    {
        /// <summary>
        /// 変換
        /// </summary>
        /// <param name="sourceType">ScanSourceType (RawData)</param>
        /// <returns>ScanSourceType</returns>
        public static ScanSourceType Change(int? sourceType)
        {
            if (sourceType != null)
            {
                // Enum.IsDefined keeps an out-of-range raw number from being cast into a value no
                // consumer would recognize.
                if (!Enum.IsDefined(typeof(ScanSourceType), sourceType.Value))
                {
                    return ScanSourceType.UnKnown;
                }
                return (ScanSourceType)sourceType.Value;
            }
            return ScanSourceType.UnKnown;
        }
    }
}
