/*
 * Describes a five-way selection value: it reports "xs:string", parses names into BrSelection5,
 * and derives supported values from any device capability list paired with its own string table.
 */
using System.Collections.Generic;
using System;

namespace Norvirex.DataControl
{

    public class BrSerioSelection5 : IBrSerioDataTypesBase
    {
        /// <summary>
        /// A throwaway instance supplies the type string on each read.
        /// </summary>
        public static string DataType => new BrSerioSelection5().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Lookup in Selection5Table, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrSelection5 nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrSelection5.UNKNOWN,
                name,
                BrEnumDictionaries.Selection5Table
            );

        /// <summary>
        /// The caller passes the capability list and the table that turns each S into a string.
        /// Selection5Table scopes the result, and a null list yields an empty array.
        /// </summary>
        public static BrSelection5[] valuesOfCaps<S>(List<S> capslist, Dictionary<S, string> conversionTable) where S : struct, IFormattable, IComparable {
            if (capslist == null) {
                return new BrSelection5[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        conversionTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.Selection5Table
                    ).ToArray();
            }
        }
    }
}
