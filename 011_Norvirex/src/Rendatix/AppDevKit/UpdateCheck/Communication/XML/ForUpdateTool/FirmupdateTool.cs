using System;
using System.Xml.Serialization;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// Update Toolから受け取ったデータを保持するModelクラスです。
    /// </summary>
    [XmlRoot(ElementName = "FirmupdateTool")]
    public class FirmupdateTool
    {
        /// <summary>
        /// プロパティJump値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "Jump")]
        public string Jump { get; set; }

        /// <summary>
        /// プロパティAction値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "Action")]
        public string Action { get; set; }

        /// <summary>
        /// プロパティFileSize値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "FileSize")]
        public string FileSize { get; set; }

        /// <summary>
        /// プロパティCheckSum値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "CheckSum")]
        public string CheckSum { get; set; }

    }
}
