/*
 * SMTP transport settings: repeated Destination elements are bound to a list of strings, which
 * toJsonObject adds under the Destination key after the base fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrSmtp : BrIoBase
    {

        [XmlElement("Destination")]
        public List<String> destinationList { get; set; }

        /// <summary>
        /// 送信先アドレスを取得する
        /// </summary>
        /// <returns>送信先アドレス</returns>
        public List<String> getDestinationList()
        {
            return this.destinationList;
        }

        /// <summary>
        /// 送信先アドレスをセットする
        /// </summary>
        /// <param name="destinationList">送信先アドレス</param>
        public void setDestinationList(List<String> destinationList)
        {
            // The caller's list reference is kept as is, so later changes to that list show
            // through here.
            this.destinationList = destinationList;
        }

        /// <summary>
        /// 文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override BrJsonObject toJsonObject()
        {
            BrJsonObject ret = base.toJsonObject();
            ret.put("Destination", this.getDestinationList());
            return ret;
        }
    }
}
