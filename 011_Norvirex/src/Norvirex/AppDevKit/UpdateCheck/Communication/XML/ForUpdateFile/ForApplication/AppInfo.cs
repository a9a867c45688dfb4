using System;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    #region AppInfoXmlクラス

    /// <summary>
    /// AppInfo用XML
    /// </summary>
    [XmlRoot(ElementName = "AppInfo")]
    public class AppInfo
    {
        /// <summary>
        /// アプリID
        /// </summary>
        [XmlElement(ElementName = "Id")]
        public String Id { get; set; }

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlElement(ElementName = "Version")]
        public String Version { get; set; }
    }

    #endregion AppInfoXmlクラス
}
