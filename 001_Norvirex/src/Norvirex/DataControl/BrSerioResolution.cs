/*
 * Describes the resolution setting: it reports "xs:string", parses names into BrResolution, and
 * derives the resolutions a device supports from its BrPageResolution list.
 */
using System.Collections.Generic;
namespace Norvirex.DataControl
{

    public class BrSerioResolution : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Each read creates a throwaway instance for the type string.
        /// </summary>
        public static string DataType => new BrSerioResolution().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Lookup in ResolutionTable, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrResolution nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrResolution.UNKNOWN,
                name,
                BrEnumDictionaries.ResolutionTable
            );

        /// <summary>
        /// Converts the page-resolution list through PageResolutionTable and ResolutionTable. A
        /// null list returns an empty array, so callers need no null check.
        /// </summary>
        public static BrResolution[] valuesOfCaps(List<BrPageResolution> capslist) {
            if (capslist == null) {
                return new BrResolution[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.PageResolutionTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.ResolutionTable
                    ).ToArray();
            }
        }
    }
}
