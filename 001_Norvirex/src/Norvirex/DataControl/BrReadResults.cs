/*
 * Holds database read results bound from XML: each ReadResult element becomes one entry with a
 * key, a text value, a hexadecimal-form value and a read error code, all returned as stored.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrReadResults
    {
        /// <summary>
        /// Repeated ReadResult elements sit directly under ReadResults with no wrapper; the getter
        /// returns this same list reference.
        /// </summary>
        [XmlElement("ReadResult")]
        public List<BrReadResult> readResultList { get; set; }

        public List<BrReadResult> getReadResultList()
        {
            return readResultList;
        }
        /// <summary>
        /// ReadResult データ
        /// </summary>
        public class BrReadResult
        {
            [XmlElement("Key")]
            public String key { get; set; }
            /// <summary>
            /// Value and HexValue are separate elements kept as strings; nothing here converts one
            /// into the other.
            /// </summary>
            [XmlElement("Value")]
            public String value { get; set; }
            [XmlElement("HexValue")]
            public String hexValue { get; set; }
            /// <summary>
            /// Kept as a plain int; an absent ReadError element leaves 0.
            /// </summary>
            [XmlElement("ReadError")]
            public int readError { get; set; }

            /// <summary>
            /// キーを取得する
            /// </summary>
            /// <returns>キー</returns>
            public String getKey()
            {
                return key;
            }

            /// <summary>
            /// 文字列値を取得する
            /// </summary>
            /// <returns>文字列値</returns>
            public String getValue()
            {
                return value;
            }

            /// <summary>
            /// 16進数形式値を取得する
            /// </summary>
            /// <returns>16進数形式値</returns>
            public String getHexValue()
            {
                return hexValue;
            }

            /// <summary>
            /// 読み出し状態を取得する
            /// </summary>
            /// <returns>読み出し状態</returns>
            public int getReadError()
            {
                return readError;
            }
        }
    }
}
