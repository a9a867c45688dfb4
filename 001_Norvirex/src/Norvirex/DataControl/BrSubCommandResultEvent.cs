/*
 * Sub-command result event holding an ErrorInfo code. Unlike BrErrorInfoEvent, isSuccess is always
 * true whatever the code, so the outcome is only visible through getErrorInfo.
 */
using System;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrSubCommandResultEvent : BrSerioEventException
    {
        [XmlElement("ErrorInfo")]
        public int errorInfo { get; set; }

        public override bool isSuccess()
        {
            return true;
        }

        /// <summary>
        /// ErrorInfoを取得する
        /// </summary>
        /// <returns>ErrorInfo</returns>
        public BrErrorInfo getErrorInfo()
        {
            // The raw int is mapped to BrErrorInfo by BrSerioErrorInfo.valueOf; setErrorInfo
            // stores the enum's underlying number.
            return BrSerioErrorInfo.valueOf(this.errorInfo);
        }

        public void setErrorInfo(BrErrorInfo errorInfo)
        {
            this.errorInfo = (int)errorInfo;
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
            // Written under the lower-case key errorInfo as the enum name, not the number.
            ret.put("errorInfo", this.getErrorInfo().ToString());
            return ret;
        }
    }
}
