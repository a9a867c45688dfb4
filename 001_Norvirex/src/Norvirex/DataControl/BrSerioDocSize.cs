/*
 * Describes document sizes. DocSizes maps each BrDocSize to fixed dimensions in millimetres and
 * inches, nameValueOf parses a size name, and valuesOfCaps derives the sizes a device supports
 * from its media-size list. Both constructors are private, so outside code gets dimensions only
 * from DocSizes.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{

    public class BrSerioDocSize : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Width and height in millimetres.
        /// </summary>
        private BrRealSize sizeMm;
        /// <summary>
        /// The same size in inches. For A4 that is 210 / 25.4 = 8.27 by 297 / 25.4 = 11.69.
        /// </summary>
        private BrRealSize sizeIn;

        /// <summary>
        /// Used only for the UNKNOWN entry and for DataType. Both units share one zero-sized
        /// BrRealSize, which is harmless because BrRealSize cannot be changed after construction.
        /// </summary>
        private BrSerioDocSize()
        {
            var zero = new BrRealSize(0.0, 0.0);
            sizeMm = zero;
            sizeIn = zero;
        }

        /// <summary>
        /// Stores both dimension objects as given. Nothing checks that the inch values match the
        /// millimetre values.
        /// </summary>
        private BrSerioDocSize(BrRealSize mm, BrRealSize inch)
        {
            sizeMm = mm;
            sizeIn = inch;
        }

        public string getDataType()
        {
            return "xs:string";
        }

        public BrRealSize getSizeMm()
        {
            return sizeMm;
        }

        public BrRealSize getSizeIn()
        {
            return sizeIn;
        }

        /// <summary>
        /// Builds a zero-sized instance on each read just to return its type string.
        /// </summary>
        public static string DataType => new BrSerioDocSize().getDataType();

        /// <summary>
        /// Parses through DocSizeTable, with UNKNOWN passed as the fallback value.
        /// </summary>
        public static BrDocSize nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrDocSize.UNKNOWN,
                name,
                BrEnumDictionaries.DocSizeTable
            );

        /// <summary>
        /// Converts the media-size list through PageMediaSizeTable and DocSizeTable. A null list
        /// returns an empty array.
        /// </summary>
        public static BrDocSize[] valuesOfCaps(List<BrPageMediaSize> capslist) {
            if (capslist == null) {
                return new BrDocSize[0];
            } else {
                return
                    BrTool.GetEnumValuesWithStringMatched
                    (
                        // 機種ごとのサポートリストから
                        capslist,
                        // サポートリスト 列挙体 -> String変換テーブルで文字列に変換して
                        BrEnumDictionaries.PageMediaSizeTable,
                        // 使用する適用範囲をスコープするため
                        BrEnumDictionaries.DocSizeTable
                    ).ToArray();
            }
        }

        /// <summary>
        /// Dimensions are listed width before height, in portrait. The inch column is the
        /// millimetre value divided by 25.4 and rounded to two places, for example Letter 215.9 mm
        /// / 25.4 = 8.5 in. UNKNOWN maps to 0 by 0.
        /// </summary>
        public static Dictionary<BrDocSize, BrSerioDocSize> DocSizes = new Dictionary<BrDocSize, BrSerioDocSize>
        {
            {BrDocSize.UNKNOWN,     new BrSerioDocSize()},
            {BrDocSize.A3,          new BrSerioDocSize(new BrRealSize(297,     420),     new BrRealSize(11.69,   16.54 ))},
            {BrDocSize.A4,          new BrSerioDocSize(new BrRealSize(210,     297),     new BrRealSize(8.27,    11.69 ))},
            {BrDocSize.A5,          new BrSerioDocSize(new BrRealSize(148,     210),     new BrRealSize(5.83,    8.27  ))},
            {BrDocSize.A6,          new BrSerioDocSize(new BrRealSize(105,     148),     new BrRealSize(4.13,    5.83  ))},
            {BrDocSize.B4,          new BrSerioDocSize(new BrRealSize(257,     364),     new BrRealSize(10.12,   14.33 ))},
            {BrDocSize.B5,          new BrSerioDocSize(new BrRealSize(182,     257),     new BrRealSize(7.17,    10.12 ))},
            {BrDocSize.B6,          new BrSerioDocSize(new BrRealSize(128,     182),     new BrRealSize(5.04,    7.17  ))},
            {BrDocSize.Legal,       new BrSerioDocSize(new BrRealSize(215.9,   355.6),   new BrRealSize(8.5,     14    ))},
            {BrDocSize.Letter,      new BrSerioDocSize(new BrRealSize(215.9,   279.4),   new BrRealSize(8.5,     11    ))},
            {BrDocSize.Hagaki,      new BrSerioDocSize(new BrRealSize(100,     148),     new BrRealSize(3.94,    5.83  ))},
            {BrDocSize.BusinessCard,new BrSerioDocSize(new BrRealSize(55,       91),      new BrRealSize(2.17,    3.58  ))},
            {BrDocSize.Executive,   new BrSerioDocSize(new BrRealSize(184.15,  266.7),   new BrRealSize(7.25,    10.5  ))},
            {BrDocSize.Times4x6,    new BrSerioDocSize(new BrRealSize(101.6,   152.4),   new BrRealSize(4,       6     ))},
            {BrDocSize.PhotoL,      new BrSerioDocSize(new BrRealSize(89,      127),     new BrRealSize(3.5,     5     ))},
            {BrDocSize.Photo2L,     new BrSerioDocSize(new BrRealSize(127,     178),     new BrRealSize(5,       7     ))},
            {BrDocSize.Ledger,      new BrSerioDocSize(new BrRealSize(279.4,   431.8),   new BrRealSize(11,      17    ))}

        };
    }
}
