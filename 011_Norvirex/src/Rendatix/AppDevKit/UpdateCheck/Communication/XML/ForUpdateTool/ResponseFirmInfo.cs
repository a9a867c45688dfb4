using System.Xml.Serialization;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// Update Toolから受け取ったデータを保持するModelクラスです。
    /// </summary>
    [XmlRoot(ElementName = "FirmInfo")]
    public class ResponseFirmInfo
    {
        /// <summary>
        /// プロパティId値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }

        /// <summary>
        /// プロパティNewVersion値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "NewVersion")]
        public string NewVersion { get; set; }

        /// <summary>
        /// プロパティLevel値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "Level")]
        public string Level { get; set; }

        /// <summary>
        /// プロパティDisplayVersion値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "DisplayVersion")]
        public string DisplayVersion { get; set; }

        /// <summary>
        /// プロパティFirmupdateTool値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "FirmupdateTool")]
        public FirmupdateTool FirmupdateTool { get; set; }

    }
}
