/*
 * Database update results bound from repeated UpdateResult elements, each pairing a key string
 * with an integer update error code returned as stored.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Norvirex.DataControl
{
    public class BrUpdateResults
    {
        [XmlElement("UpdateResult")]
        public List<BrUpdateResult> updateResultList { get; set; }

        /// <summary>
        /// Returns the bound list reference itself, or null when it was never set.
        /// </summary>
        public List<BrUpdateResult> getUpdateResultList()
        {
            return updateResultList;
        }

        /// <summary>
        /// UpdateResult データ
        /// </summary>
        public class BrUpdateResult
        {
            [XmlElement("Key")]
            public String key { get; set; }
            /// <summary>
            /// An absent UpdateError element leaves 0, which reads the same as an explicit 0.
            /// </summary>
            [XmlElement("UpdateError")]
            public int updateError { get; set; }

            /// <summary>
            /// キーを取得する
            /// </summary>
            /// <returns>キー</returns>
            public String getKey()
            {
                return key;
            }

            /// <summary>
            /// 更新状態を取得する
            /// </summary>
            /// <returns>更新状態</returns>
            public int getUpdateError()
            {
                return updateError;
            }
        }
    }
}
