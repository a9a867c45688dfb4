/*
 * Describes the layout-orientation setting: it reports "xs:string", parses names into
 * BrLayoutOrientation, and derives the orientations a device supports from its BrPageOrientation
 * list.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{

    public class BrSerioLayoutOrientation : IBrSerioDataTypesBase
    {
        /// <summary>
        /// A throwaway instance is built on each read to obtain the type string.
        /// </summary>
        public static string DataType => new BrSerioLayoutOrientation().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Lookup in LayoutOrientationTable, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrLayoutOrientation nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrLayoutOrientation.UNKNOWN,
                name,
                BrEnumDictionaries.LayoutOrientationTable
            );

        /// <summary>
        /// Converts the page-orientation list through PageOrientationTable and
        /// LayoutOrientationTable. A null list yields an empty array rather than null.
        /// </summary>
        public static BrLayoutOrientation[] valuesOfCaps(List<BrPageOrientation> capslist) {
            if (capslist == null) {
                return new BrLayoutOrientation[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.PageOrientationTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.LayoutOrientationTable
                    ).ToArray();
            }
        }
    }
}
