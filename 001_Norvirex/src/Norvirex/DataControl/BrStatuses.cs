/*
 * Shared status data for device and job status notifications, bound from XML. A BrStatuses holds
 * repeated Status elements; each BrStatus has a priority attribute and repeated StsItem elements,
 * and each BrStsItem has a name attribute and an integer text value. toJsonObject nests the same
 * way, giving an array of objects that each carry priority and a StsItem array of one-key objects.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// ・[DevStatus] 機器状態変更通知
    /// ・[JobStatus] ジョブ状態変更通知
    /// の状態値に共通なデータフォーマット
    /// </summary>
    public class BrStatuses : IBrJsonArray
    {
        /// <summary>
        /// Declared as an XmlElement because the list holds complex BrStatus objects.
        /// </summary>
        [XmlElement("Status")]
        public List<BrStatus> statusList { get; set;}
        /// <summary>
        /// Returns the bound list itself, which is null when it was never set.
        /// </summary>
        public List<BrStatus> getStatusList()
        {
            return statusList;
        }

        /// <summary>
        /// BrJsonArrayのインスタンスを返す
        /// </summary>
        /// <returns>BrJsonArrayのインスタンス</returns>
        public BrJsonArray toJsonObject()
        {
            List<BrStatus> list = this.getStatusList();
            // Null gives null instead of an empty array, so BrDeviceStatusChangedEvent then writes
            // null for its key.
            if (list == null)
            {
                return null;
            }
            BrJsonArray ret = new BrJsonArray();
            foreach (BrStatus s in list)
            {
                ret.put(s.toJsonObject());
            }
            return ret;
        }

        public class BrStatus : IBrJsonObject
        {

            /// <summary>
            /// Kept as raw text, such as major or minor; no check is made on it.
            /// </summary>
            [XmlAttribute("priority")]
            public String priority { get; set; }

            [XmlElement("StsItem")]
            public List<BrStsItem> stsItemList { get; set; }

            /// <summary>
            /// 状態値の優先度を示す文字列 (major)、(minor) を取得する
            /// </summary>
            /// <returns>状態値優先度文字列</returns>
            public String getPriority()
            {
                return priority;
            }

            /// <summary>
            /// 状態値リストを取得する
            /// </summary>
            /// <returns>状態値リスト</returns>
            public List<BrStsItem> getStsItemList()
            {
                return stsItemList;
            }

            /// <summary>
            /// 文字列表現を返す
            /// </summary>
            /// <returns>JsonObject文字列表現</returns>
            public BrJsonObject toJsonObject()
            {
                BrJsonObject ret = new BrJsonObject();
                ret.put("priority", this.getPriority());
                List<BrStsItem> list = this.getStsItemList();
                // The StsItem key is left out entirely when the list is null, while priority is
                // always written, even as null.
                if (list != null)
                {
                    BrJsonArray array = new BrJsonArray();
                    foreach (BrStsItem stsItem in list)
                    {
                        array.put(stsItem.toJsonObject());
                    }
                    ret.put("StsItem", array);
                }
                return ret;
            }
        }

        public class BrStsItem : IBrJsonObject
        {

            [XmlAttribute("name")]
            public String name { get; set;}
            /// <summary>
            /// XmlText binds the element's text content; text that is not an integer makes
            /// deserialization fail.
            /// </summary>
            [XmlText]
            public int value { get; set; }

            /// <summary>
            /// 項目名を取得する
            /// </summary>
            /// <returns>項目名</returns>
            public BrStsItemName getName()
            {
                // A missing name attribute maps straight to UNKNOWN without a table lookup.
                if (name == null)
                {
                    return BrStsItemName.UNKNOWN;
                }

                // Names absent from StsItemNameTable also fall back to UNKNOWN, so every
                // unrecognised item is keyed UNKNOWN in JSON.
                return BrTool.GetEnumFromString<BrStsItemName>(name, BrEnumDictionaries.StsItemNameTable, BrStsItemName.UNKNOWN);
            }

            /// <summary>
            /// 要素値を取得する
            /// </summary>
            /// <returns>要素値</returns>
            public int getValue()
            {
                return value;
            }

            /// <summary>
            /// 文字列表現を返す
            /// </summary>
            /// <returns>JsonObjectの文字列表現</returns>
            public BrJsonObject toJsonObject()
            {
                BrJsonObject ret = new BrJsonObject();
                // Each item becomes one object keyed by its enum name; for example, an
                // unrecognised item with text 3 becomes UNKNOWN mapped to 3.
                ret.put(this.getName().ToString(), this.getValue());
                return ret;
            }
        }
    }
}
