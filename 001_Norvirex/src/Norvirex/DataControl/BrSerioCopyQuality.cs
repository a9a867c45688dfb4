/*
 * Describes the copy-quality setting: it reports "xs:string", parses names into BrCopyQuality, and
 * derives the qualities a device supports.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{

    public class BrSerioCopyQuality : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Creates a throwaway instance on each read to obtain the type string.
        /// </summary>
        public static string DataType => new BrSerioCopyQuality().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Name lookup in CopyQualityTable, with UNKNOWN as the fallback value.
        /// </summary>
        public static BrCopyQuality nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrCopyQuality.UNKNOWN,
                name,
                BrEnumDictionaries.CopyQualityTable
            );

        /// <summary>
        /// Maps the device's page-output quality list through both tables. A null list returns an
        /// empty array, so callers can iterate without a null check.
        /// </summary>
        public static BrCopyQuality[] valuesOfCaps(List<BrPageOutputQuality> capslist) {
            if (capslist == null) {
                return new BrCopyQuality[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.PageOutputQualityTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.CopyQualityTable
                    ).ToArray();
            }
        }
    }
}
