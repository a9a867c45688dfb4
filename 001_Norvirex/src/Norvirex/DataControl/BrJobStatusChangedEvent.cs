/*
 * Job status change event read from XML. Status and reason come from attributes on the event
 * element, while the option list, Status block, reason detail, description and operation id come
 * from child elements. isSuccess is always true, whatever the status. Getters turn the raw ints
 * into enums where a type exists, toJsonObject writes the enum forms plus the raw reason detail
 * number, and ToString renders that JSON.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
namespace Norvirex.DataControl
{
    public class BrJobStatusChangedEvent : BrSerioEventException
    {
        /// <summary>
        /// Bound from an attribute, not an element; an absent attribute leaves 0.
        /// </summary>
        [XmlAttribute("status")]
        public int status { get; set; }
        [XmlAttribute("reason")]
        public int reason { get; set; }
        [XmlElement("UserOptionIndex")]
        public BrUserOptionIndex userOptionIndex { get; set; }
        /// <summary>
        /// A public field, not a property, bound to the single Status element; it stays null when
        /// that element is missing.
        /// </summary>
        [XmlElement("Status")]
		public BrStatuses.BrStatus Statuss;
        /// <summary>
        /// Raw integer: getReasonDetail maps it through BrSerioReasonDetail.valueOf, and
        /// getReasonDetailValue returns it unchanged.
        /// </summary>
        [XmlElement("ReasonDetail")]
        public int reasonDetail { get; set; }
        [XmlElement("Description")]
        public String description { get; set; }
        [XmlElement("OperationId")]
        public int operationId { get; set; }

        public override bool isSuccess()
        {
            return true;
        }

        /// <summary>
        /// ジョブ状態を取得する
        /// </summary>
        /// <returns>ジョブ状態</returns>
        public BrJobStatus getStatus()
        {
            // A plain cast does no range check, so an undefined status number becomes an enum
            // value whose ToString is just the number.
            return (BrJobStatus)(this.status);
        }

        /// <summary>
        /// ジョブに関するステータス情報を取得する
        /// </summary>
        /// <returns>BrStatus</returns>
        public BrStatuses.BrStatus getBrStatus()
        {
            return Statuss;
        }

        /// <summary>
        /// ジョブ状態を変更した原因を取得する
        /// </summary>
        /// <returns>ジョブ状態を変更した原因</returns>
        public int getReason()
        {
            return this.reason;
        }

        /// <summary>
        /// UserOptionIndexリストを取得する
        /// </summary>
        /// <returns>BrUserOptionIndex</returns>
        public BrUserOptionIndex getUserOptionIndex()
        {
            return this.userOptionIndex;
        }

        /// <summary>
        /// reasonDetailを取得する
        /// </summary>
        /// <returns>reasonDetail</returns>
        public BrReasonDetail getReasonDetail()
        {
            return BrSerioReasonDetail.valueOf(this.reasonDetail);
        }
        /// <summary>
        /// reasonDetailにnativeタイプでアクセスするためのレガシー互換アクセサ
        /// </summary>
        /// <returns>reasonDetail</returns>
        public int getReasonDetailValue()
        {
            return this.reasonDetail;
        }
        /// <summary>
        /// 状態理由の補足情報を示す文字列を取得する
        /// </summary>
        /// <returns>原因情報</returns>
        public String getDescription()
        {
            return this.description;
        }

        /// <summary>
        /// OperationIdを取得する
        /// </summary>
        /// <returns>OperationId</returns>
        public int getOperationId()
        {
            return this.operationId;
        }

        /// <summary>
        /// 文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override String ToString()
        {
            try
            {
                return toJsonObject().ToString();
            }
            catch (BrJsonException e)
            {
                String msg = e.Message;
                // On BrJsonException the result falls back to object.ToString, which gives only
                // the type name.
                return base.ToString();
            }
        }

        /// <summary>
        /// 文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override BrJsonObject toJsonObject()
        {
            BrJsonObject ret = base.toJsonObject();
            // getBrStatus can be null when the Status element is absent, and then null is written.
            ret.put("Status", (this.getBrStatus() != null) ? this.getBrStatus().ToString() : null);
            // The lower-case status and reason keys hold the attribute values and are distinct
            // from the capitalised Status key, which holds the element.
            ret.put("status", this.getStatus().ToString());
            ret.put("reason", BrUtility.numOrNull(this.getReason(), INVALID));
            ret.put("UserOptionIndex", (this.getUserOptionIndex() != null) ? (this.getUserOptionIndex()).toJsonObject() : null);
            // Both forms of the reason detail are written: the mapped enum name here and the raw
            // integer under _reasonDetail.
            ret.put("reasonDetail", this.getReasonDetail().ToString());
            ret.put("_reasonDetail", this.getReasonDetailValue());
            ret.put("Description", this.getDescription());
            // OperationId is written as the raw int, so a missing element shows as 0.
            ret.put("OperationId", this.getOperationId());
            return ret;
        }

        // ------each class

        /// <summary>
        /// UserOptionIndex リスト
        /// </summary>
        public class BrUserOptionIndex : IBrJsonArray
        {

            /// <summary>
            /// Each Option child element holds one integer, and the list keeps document order.
            /// </summary>
            [XmlElement("Option")]
            public List<int> optionList { get; set; }

            /// <summary>
            /// UserOptionIndexデータを取得する
            /// </summary>
            /// <returns>UserOptionIndexデータ</returns>
            public List<BrUserOption> getOptionList()
            {
                // A null raw list gives null rather than an empty list, and toJsonObject passes
                // that null on.
                if (optionList == null)
                {
                    return null;
                }
                List<BrUserOption> ret = new List<BrUserOption>();
                foreach (int o in optionList)
                {
                    // The cast is unchecked: for example, Option values 2 and 7 become two
                    // BrUserOption values even if 7 names no member, and that one then prints as
                    // 7.
                    ret.Add((BrUserOption)o);
                }
                return ret;
            }

            /// <summary>
            /// BrJsonArray のインスタンスを返す
            /// </summary>
            /// <returns>BrJsonArray のインスタンス</returns>
            public BrJsonArray toJsonObject()
            {
                List<BrUserOption> list = this.getOptionList();
                // Null stays null; an empty list gives an empty array.
                if (list == null)
                {
                    return null;
                }
                BrJsonArray ret = new BrJsonArray();
                foreach (BrUserOption o in list)
                {
                    // Each option is stored by its enum name string, not its number.
                    ret.put(o.ToString());
                }
                return ret;
            }
        }
    }
}
