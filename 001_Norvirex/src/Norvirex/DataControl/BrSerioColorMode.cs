/*
 * Describes the colour-mode setting: it reports the data type "xs:string", parses names into
 * BrColorMode, and derives the colour modes a device supports.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{

    public class BrSerioColorMode : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Computed on each read by creating a throwaway instance and asking it for its type
        /// string.
        /// </summary>
        public static string DataType => new BrSerioColorMode().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Parses a name through ColorModeTable, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrColorMode nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrColorMode.UNKNOWN,
                name,
                BrEnumDictionaries.ColorModeTable
            );

        /// <summary>
        /// Passes the device's page-output colour list and both string tables to BrTool. A null
        /// list yields an empty array, not null.
        /// </summary>
        public static BrColorMode[] valuesOfCaps(List<BrPageOutputColor> capslist) {
            if (capslist == null) {
                return new BrColorMode[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.PageOutputColorTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.ColorModeTable
                    ).ToArray();
            }
        }
    }
}
