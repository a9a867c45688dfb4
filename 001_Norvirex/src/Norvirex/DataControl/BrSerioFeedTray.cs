/*
 * Describes the feed-tray setting: it reports "xs:string", parses names into BrFeedTray, and
 * derives the trays a device offers from its document-input-bin list.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{

    public class BrSerioFeedTray : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Each read creates a throwaway instance for the type string.
        /// </summary>
        public static string DataType => new BrSerioFeedTray().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        /// <summary>
        /// Lookup in FeedTrayTable, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrFeedTray nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrFeedTray.UNKNOWN,
                name,
                BrEnumDictionaries.FeedTrayTable
            );

        /// <summary>
        /// Converts the input-bin list through DocumentInputBinTable and FeedTrayTable. A null list
        /// returns an empty array.
        /// </summary>
        public static BrFeedTray[] valuesOfCaps(List<BrDocumentInputBin> capslist) {
            if (capslist == null) {
                return new BrFeedTray[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.DocumentInputBinTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.FeedTrayTable
                    ).ToArray();
            }
        }
    }
}
