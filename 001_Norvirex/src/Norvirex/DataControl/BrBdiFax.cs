/*
 * Fax capability model read from a list of PSF Property elements plus a constrained attribute.
 * getReceivedFaxMaxCount searches the list for the property named bdi:ReceivedFaxMaxCount and
 * reads its value as an integer. It falls back to the caller's default whenever the list or the
 * property is missing. toJsonObject calls it with -1 as that default and always returns an object,
 * even when it is empty.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    /// <summary>
    /// BdiFaxクラス on BdiConstraintsクラス.
    /// </summary>
    public class BrBdiFax : BrXmlBase, IBrFaxCaps {
        /// <summary>
        /// PSF要素のgetter可能リスト.
        /// </summary>
        [XmlElement("Property", Namespace = MS_PSF)]
        public List<BrPsfProperty> psfPropertyList { get; set; }

        /// <summary>
        /// Constrained有無を言語化.
        /// </summary>
        [XmlAttribute("constrained", Namespace = BR_BDI, Form = XmlSchemaForm.Qualified)]
        public string constrained { get; set; }

        public List<BrPsfProperty> getPsfPropertyList() {
            return psfPropertyList;
        }

        /// <summary>
        /// 受信ファクス最大件数.
        /// </summary>
        /// <param name="defaultValue">未定義の場合の補足値</param>
        /// <returns>受信ファクス最大件数</returns>
        public int getReceivedFaxMaxCount(int defaultValue) {
            if (psfPropertyList == null) {
                return defaultValue;
            }
            BrPsfProperty first = BrPsfProperty.findFirstOf(psfPropertyList, "bdi:ReceivedFaxMaxCount");
            if (first == null) {
                return defaultValue;
            }
            return first.getPsfValueInt(defaultValue);
        }

        public BrConstrained getConstrained() {
            return BrConstrainedExtend.nameValueOf(constrained);
        }

        public BrJsonObject toJsonObject() {
            BrJsonObject json = new BrJsonObject();
            // With -1 as the default, a fax without the property appears in JSON as
            // ReceivedFaxMaxCount with the value -1.
            json.put(
                jsonKey("ReceivedFaxMaxCount")
                ,getReceivedFaxMaxCount(-1)
            );
            BrConstrained constrained = getConstrained();
            json.put( 
                 jsonKey(typeof(BrConstrained))
                ,constrained == BrConstrained.UNKNOWN ? null : constrained.ToString()
            );
            // Unlike the copy and phone book classes, this returns the object even if it has no
            // entries.
            return json;
        }
    }
}
