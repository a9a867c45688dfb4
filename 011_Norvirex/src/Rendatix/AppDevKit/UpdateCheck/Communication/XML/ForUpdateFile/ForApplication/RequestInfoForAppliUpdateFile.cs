/*
 * Serializable root of the application update-file request, combining one downloader setting and
 * one device model with three integer fields. The initializers give DriverCount 1, LogNo 2 and
 * NeedResponse 1 to new instances. When deserializing, elements missing from the XML keep these
 * defaults and present ones overwrite them.
 */
using System.Xml.Serialization;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    /// <summary>
    /// The outer element is named RequestInfo rather than after the class, so the written document
    /// does not reveal this type name.
    /// </summary>
    [XmlRoot(ElementName = "RequestInfo")]
    public class RequestInfoForAppliUpdateFile
    {
        /// <summary>
        /// プロパティAppDownloaderSetting値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "AppDownloaderSetting")]
        public AppDownloaderSetting AppDownloaderSetting { get; set; }

        /// <summary>
        /// プロパティModelInfo値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "ModelInfo")]
        public ModelInfo ModelInfo { get; set; }

        /// <summary>
        /// プロパティDriverCount値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "DriverCount")]
        public int DriverCount { get; set; } = 1; 

        /// <summary>
        /// プロパティLogNo値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "LogNo")]
        public int LogNo { get; set; } = 2; // 5のままだと、ログが長くなるので固定

        /// <summary>
        /// プロパティNeedResponse値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "NeedResponse")]
        public int NeedResponse { get; set; } = 1;

    }
}
