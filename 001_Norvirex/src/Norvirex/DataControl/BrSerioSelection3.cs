/*
 * Describes a three-way selection value: it reports "xs:string", parses names into BrSelection3,
 * and derives supported values from any device capability list whose type has its own string
 * table.
 */
using System.Collections.Generic;
using System;

namespace Norvirex.DataControl
{

    public class BrSerioSelection3 : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Creates a throwaway instance on each read for the type string.
        /// </summary>
        public static string DataType => new BrSerioSelection3().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Lookup in Selection3Table, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrSelection3 nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrSelection3.UNKNOWN,
                name,
                BrEnumDictionaries.Selection3Table
            );

        /// <summary>
        /// Generic over the capability type S, limited to structs that are IFormattable and
        /// IComparable, as enums are. The caller supplies the table that converts S to strings. A
        /// null list returns an empty array.
        /// </summary>
        public static BrSelection3[] valuesOfCaps<S>(List<S> capslist, Dictionary<S,string> conversionTable) where S : struct, IFormattable, IComparable {
            if (capslist == null) {
                return new BrSelection3[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        conversionTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.Selection3Table
                    ).ToArray();
            }
        }

    }
}
