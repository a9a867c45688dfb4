/*
 * Database read completion event: the ReadResults element is bound to readResults, and isSuccess,
 * inherited from BrErrorInfoEvent, holds only when ErrorInfo is 1.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrDbReadDoneEvent : BrErrorInfoEvent
    {

        [XmlElement("ReadResults")]
        public BrReadResults readResults { get; set; }

        /// <summary>
        /// 読み出し結果を取得する
        /// </summary>
        /// <returns>BrReadResults データ</returns>
        public BrReadResults getReadResults()
        {
            return readResults;
        }
    }
}
