/*
 * User input event carrying the UserInputValues element; success is inherited and means ErrorInfo
 * equals 1.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrUserInputEvent : BrErrorInfoEvent
    {
        [XmlElement("UserInputValues")]
        public BrUserInputValues userInputValues { get; set; }

        /// <summary>
        /// ユーザ入力値を取得する
        /// </summary>
        /// <returns>BrUserInputValues データ</returns>
        public BrUserInputValues getUserInputValues()
        {
            return userInputValues;
        }
    }
}
