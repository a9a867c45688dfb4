/*
 * Describes the file-type setting: it reports "xs:string", parses names into BrFileType, and
 * derives the file types a device supports from its BrPhoenixFileType list.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{

    public class BrSerioFileType : IBrSerioDataTypesBase
    {
        /// <summary>
        /// A new instance is created on each read just to return the type string.
        /// </summary>
        public static string DataType => new BrSerioFileType().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Lookup in FileTypeTable, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrFileType nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrFileType.UNKNOWN,
                name,
                BrEnumDictionaries.FileTypeTable
            );

        /// <summary>
        /// Converts the device list through PhoenixFileTypeTable and FileTypeTable. A null list
        /// gives an empty array.
        /// </summary>
        public static BrFileType[] valuesOfCaps(List<BrPhoenixFileType> capslist) {
            if (capslist == null) {
                return new BrFileType[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.PhoenixFileTypeTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.FileTypeTable
                    ).ToArray();
            }
        }
    }
}
