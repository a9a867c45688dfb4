/*
 * Database update completion event carrying the UpdateResults element; success, inherited from
 * BrErrorInfoEvent, means ErrorInfo equals 1.
 */
using System.Xml.Serialization;
namespace Norvirex.DataControl
{
    public class BrDbUpdateDoneEvent : BrErrorInfoEvent
    {

        [XmlElement("UpdateResults")]
        public BrUpdateResults updateResults { get; set; }

        /**
         * 更新結果を取得する
         * @return BrUpdateResultsデータ
         */
        public BrUpdateResults getUpdateResults()
        {
            return updateResults;
        }
    }
}
