using System.Collections.Generic;
using System.Xml.Serialization;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// Update Toolから受け取ったデータを保持するModelクラスです。
    /// </summary>
    [XmlRoot(ElementName = "ModelInfo")]
    public class ResponseModelInfo
    {
        /// <summary>
        /// プロパティOrderNumber値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "OrderNumber")]
        public string OrderNumber { get; set; }

        /// <summary>
        /// プロパティName値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// プロパティSpec値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "Spec")]
        public string Spec { get; set; }

        /// <summary>
        /// プロパティTarget値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "Target")]
        public string Target { get; set; }

        /// <summary>
        /// プロパティFirmInfo値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "FirmInfo")]
        public List<ResponseFirmInfo> FirmInfo { get; set; }


    }
}
