/*
 * Carries a user's answer and the operation it belongs to, both as XML-mapped ints, with get/set
 * methods over the same two properties.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrIoContinue : BrIoBase
    {
        //********************************************************
        //	変数プロパティ
        //********************************************************
        [XmlElement("UserChoice")]
        public int userChoice
        {
            get;
            set;
        }

        [XmlElement("OperationId")]
        public int operationId
        {
            get;
            set;
        }

        //********************************************************
        //	取得メソッド
        //********************************************************
        public int getUserChoice()
        {
            return userChoice;
        }

        /// <summary>
        /// Takes a BrUserOption but stores its underlying int, so getUserChoice returns that number
        /// rather than the enum value.
        /// </summary>
        public void setUserChoice(BrUserOption userChoice)
        {
            this.userChoice = (int)userChoice;
        }

        public int getOperationId()
        {
            return operationId;
        }

        public void setOperationId(int operationId)
        {
            this.operationId = operationId;
        }
    }
}
