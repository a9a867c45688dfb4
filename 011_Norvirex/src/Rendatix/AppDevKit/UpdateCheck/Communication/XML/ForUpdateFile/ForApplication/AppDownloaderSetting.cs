/*
 * Defines the AppDownloaderSetting XML element, pairing an application identifier string with an
 * integer InspectMode, which RequestInfoForAppliUpdateFile carries as its downloader setting
 * child.
 */
using System.Xml.Serialization;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    [XmlRoot(ElementName = "AppDownloaderSetting")]
    public class AppDownloaderSetting
    {
        /// <summary>
        /// プロパティAppId値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "AppId")]
        public string AppId { get; set; }

        /// <summary>
        /// プロパティInspectMode値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "InspectMode")]
        public int InspectMode { get; set; }

    }

}
