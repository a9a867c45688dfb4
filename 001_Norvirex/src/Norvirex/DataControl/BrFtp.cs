/*
 * Holds the FTP transfer settings as a nested FtpParams XML element. They are reachable through
 * the property or the get/set pair, and are added to the JSON form that the base class builds.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// Ftpの構成情報
    /// </summary>
    public class BrFtp : BrIoBase
    {
        /// <summary>
        /// 要素<ftpParams>
        /// </summary>
        [XmlElement("FtpParams")]
        public BrFtpParams ftpParams { get; set; }

        /// <summary>
        /// ftpParamsを取得する
        ///@return ftpParams
        /// </summary>
        public BrFtpParams getFtpParams()
        {
            return ftpParams;
        }
        /// <summary>
        /// ftpParamsを指定する
        ///@param ftpParams
        /// </summary>
        public void setFtpParams(BrFtpParams ftpParams)
        {
            this.ftpParams = ftpParams;
        }

        public override BrJsonObject toJsonObject()
        {
            BrJsonObject jobj = base.toJsonObject();
            // Adds the nested parameters under the key "BrFtpParams" from the type name, or a null
            // value when none are set.
            jobj.put(typeof(BrFtpParams).Name, getFtpParams() != null ? getFtpParams().toJsonObject() : null);
            return jobj;
        }
    }
}
