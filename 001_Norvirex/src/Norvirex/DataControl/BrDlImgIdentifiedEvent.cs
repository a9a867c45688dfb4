/*
 * Event carrying the identified download files from the DloadFiles element; isSuccess is always
 * true, whatever the content.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrDlImgIdentifiedEvent : BrSerioEventException
    {
        [XmlElement("DloadFiles")]
        public BrDloadFiles dloadFiles { get; set; }

        /// <summary>
        /// ダウンロードファイル情報を取得する
        /// </summary>
        /// <returns>ダウンロードファイル情報</returns>
        public BrDloadFiles getDloadFiles()
        {
            return dloadFiles;
        }

        public override bool isSuccess()
        {
            return true;
        }
    }
}
