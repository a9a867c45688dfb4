using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// Request of the update-tool check; element names mirror the reply classes in ResponseInfo.cs.
    /// </summary>
    [XmlRoot(ElementName = "OsInfo")]
    public class OsInfo
    {
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
        [XmlElement(ElementName = "Locale")]
        public string Locale { get; set; }
    }

    /// <summary>
    /// XmlRoot names an element only when the class is the document root. When nested, the
    /// property's XmlElement name is used.
    /// </summary>
    [XmlRoot(ElementName = "FirmupdateToolSetting")]
    public class FirmupdateToolSetting
    {
        [XmlElement(ElementName = "OsInfo")]
        public OsInfo OsInfo { get; set; }
    }

    [XmlRoot(ElementName = "FirmInfo")]
    public class FirmInfo
    {
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
    }

    [XmlRoot(ElementName = "ModelInfo")]
    public class ModelInfo
    {
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "OrderNumber")]
        public string OrderNumber { get; set; }
        [XmlElement(ElementName = "Target")]
        public string Target { get; set; }
        [XmlElement(ElementName = "Spec")]
        public string Spec { get; set; }
        /// <summary>
        /// XmlElement on a list writes one FirmInfo element per entry directly under ModelInfo,
        /// with no wrapping element. A null list writes none.
        /// </summary>
        [XmlElement(ElementName = "FirmInfo")]
        public List<FirmInfo> FirmInfo { get; set; }
    }

    [XmlRoot(ElementName = "RequestInfo")]
    public class RequestInfo
    {
        [XmlElement(ElementName = "FirmupdateToolSetting")]
        public FirmupdateToolSetting FirmupdateToolSetting { get; set; }
        /// <summary>
        /// Likewise, each model becomes its own ModelInfo element under RequestInfo.
        /// </summary>
        [XmlElement(ElementName = "ModelInfo")]
        public List<ModelInfo> ModelInfo { get; set; }
    }
}
