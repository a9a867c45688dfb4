/*
 * Container for the three transport groups, SMTP, CIFS and FTP, each bound from its own child
 * element and set or read through plain accessors. Nothing here stops more than one group from
 * being set, though each BrIoScanAndSend setter fills only one. toJsonObject writes all three
 * keys, named after the types, with null for any absent group.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrTxProfiles : BrIoBase
    {

        [XmlElement("Smtp")]
        public BrSmtp smtp { get; set; }
        [XmlElement("Cifs")]
        public BrCifs cifs { get; set; }
        [XmlElement("Ftp")]
        public BrFtp ftp { get; set; }

        /// <summary>
        /// SmtpタグのXmlデータを取得する
        /// </summary>
        /// <returns>SmtpタグのXmlデータ</returns>
        public BrSmtp getSmtp()
        {
            return smtp;
        }

        /// <summary>
        /// SmtpタグのXmlデータをセットする
        /// </summary>
        /// <param name="smtp">SmtpタグのXmlデータ</param>
        public void setSmtp(BrSmtp smtp)
        {
            // Stores the given reference; null clears the group, and XmlSerializer then omits the
            // Smtp element.
            this.smtp = smtp;
        }
        /// <summary>
        /// CifsタグのXmlデータを取得する
        /// </summary>
        /// <returns>CifsタグのXmlデータ</returns>
        public BrCifs getCifs()
        {
            return cifs;
        }

        /// <summary>
        /// CifsタグのXmlデータをセットする
        /// </summary>
        /// <param name="cifs">CifsタグのXmlデータ</param>
        public void setCifs(BrCifs cifs)
        {
            this.cifs = cifs;
        }
        /// <summary>
        /// FtpタグのXmlデータを取得する
        /// </summary>
        /// <returns>FtpタグのXmlデータ</returns>
        public BrFtp getFtp()
        {
            return ftp;
        }

        /// <summary>
        /// FtpタグのXmlデータをセットする
        /// </summary>
        /// <param name="ftp">FtpタグのXmlデータ</param>
        public void setFtp(BrFtp ftp)
        {
            this.ftp = ftp;
        }
        /// <summary>
        /// 文字列表現を返す
        /// </summary>
        /// <returns>文字列表現</returns>
        public override BrJsonObject toJsonObject()
        {
            BrJsonObject ret = base.toJsonObject();
            // Keys are written in the order SMTP, FTP, CIFS, which differs from the field order;
            // each absent group still gets its key, set to null.
            ret.put(typeof(BrSmtp).Name, (this.getSmtp() != null) ? getSmtp().toJsonObject() : null);
            ret.put(typeof(BrFtp).Name, (this.getFtp() != null) ? getFtp().toJsonObject() : null);
            ret.put(typeof(BrCifs).Name, (this.getCifs() != null) ? getCifs().toJsonObject() : null);
            return ret;
        }
    }
}
