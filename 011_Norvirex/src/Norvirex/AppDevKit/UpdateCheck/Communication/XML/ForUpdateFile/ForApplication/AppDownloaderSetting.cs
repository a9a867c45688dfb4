using System;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    #region AppDownloaderSettingXmlクラス

    /// <summary>
    /// AppDownloaderSetting用XML
    /// </summary>
    [XmlRoot(ElementName = "AppDownloaderSetting")]
    public class AppDownloaderSetting
    {
        /// <summary>
        /// アプリID
        /// </summary>
        [XmlElement(ElementName = "AppId")]
        public String AppId { get; set; }

        /// <summary>
        /// InspectMode
        /// </summary>
        [XmlElement(ElementName = "InspectMode")]
        public Int32 InspectMode { get; set; }
    }

    #endregion AppDownloaderSettingXmlクラス
}
