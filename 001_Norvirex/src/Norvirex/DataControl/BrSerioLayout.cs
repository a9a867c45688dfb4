/*
 * Describes the page-layout setting: it reports "xs:string", parses names into BrLayout, and
 * derives the layouts a device supports from its BrDocumentNup list.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{

    public class BrSerioLayout : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Creates a throwaway instance on each read for the type string.
        /// </summary>
        public static string DataType => new BrSerioLayout().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Lookup in LayoutTable, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrLayout nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrLayout.UNKNOWN,
                name,
                BrEnumDictionaries.LayoutTable
            );


        /// <summary>
        /// Converts the N-up list through DocumentNupTable and LayoutTable. A null list yields an
        /// empty array.
        /// </summary>
        public static BrLayout[] valuesOfCaps(List<BrDocumentNup> capslist) {
            if (capslist == null) {
                return new BrLayout[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.DocumentNupTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.LayoutTable
                    ).ToArray();
            }
        }

    }
}
