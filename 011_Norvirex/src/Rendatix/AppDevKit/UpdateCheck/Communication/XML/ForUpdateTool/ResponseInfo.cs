using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// Update Toolから受け取ったデータを保持するModelクラスです。
    /// </summary>
    [XmlRoot(ElementName = "ResponseInfo")]
    public class ResponseInfo
    {
        /// <summary>
        /// プロパティVersion値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }

        /// <summary>
        /// プロパティModelInfo値を所得・設定します。
        /// </summary>
        [XmlElement(ElementName = "ModelInfo")]
        public List<ResponseModelInfo> ModelInfo { get; set; }

    }

}
