/*
 * Device status change event whose Statuses element is bound to statuses; it always reports
 * success. ToString renders the JSON built by toJsonObject, which adds the statuses array under
 * the key BrStatuses.
 */
using System;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrDeviceStatusChangedEvent : BrSerioEventException
    {
        [XmlElement("Statuses")]
        public BrStatuses statuses { get; set; }

        public override bool isSuccess()
        {
            return true;
        }

        /// <summary>
        /// ステータスを取得する
        /// </summary>
        /// <returns>BrStatuses タグのデータ</returns>
        public BrStatuses getStatuses()
        {
            return statuses;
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
                // If building the JSON throws BrJsonException, object.ToString is used instead,
                // which gives only the type name.
                return base.ToString();
            }
        }

        /// <summary>
        /// 文字列表現をJsonオブジェクトで返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override BrJsonObject toJsonObject()
        {
            BrJsonObject ret = base.toJsonObject();
            // The key comes from the type name, so renaming BrStatuses changes it; an absent
            // element writes null.
            ret.put(typeof(BrStatuses).Name, (statuses != null) ? statuses.toJsonObject() : null);
            return ret;
        }
    }
}
