/*
 * Describes the scan-tray setting: it reports "xs:string", parses names into BrScanTray, and
 * derives the trays a device supports from its BrDocumentLoader list.
 */
using System.Collections.Generic;
namespace Norvirex.DataControl
{

    public class BrSerioScanTray : IBrSerioDataTypesBase
    {
        /// <summary>
        /// A throwaway instance supplies the type string on each read.
        /// </summary>
        public static string DataType => new BrSerioScanTray().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Lookup in ScanTrayTable, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrScanTray nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrScanTray.UNKNOWN,
                name,
                BrEnumDictionaries.ScanTrayTable
            );

        /// <summary>
        /// Converts the loader list through DocumentLoaderTable and ScanTrayTable. A null list
        /// yields an empty array.
        /// </summary>
        public static BrScanTray[] valuesOfCaps(List<BrDocumentLoader> capslist) {
            if (capslist == null) {
                return new BrScanTray[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.DocumentLoaderTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.ScanTrayTable
                    ).ToArray();
            }
        }
    }
}
