/*
 * Converts a FirmwareInformation value into an XML-serializable tree and can render it as a
 * string. The root element carries the model name, serial number, spec and a FirmVersions block
 * holding one FirmVersion entry (ID and version) for each firmware component. The helper class
 * maps the domain objects into these XML classes. ToXMLString then serializes the result through
 * the shared IXml extension.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    [XmlRoot(ElementName = "FirmVersion")]
    public class FirmVersionXml
    {
        [XmlElement(ElementName = "FirmID")]
        public string FirmID { get; set; }

        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
    }

    [XmlRoot(ElementName = "FirmVersions")]
    public class FirmVersionsXml
    {
        /// <summary>
        /// XmlElement on a list writes one FirmVersion element per item directly inside
        /// FirmVersions. An empty list produces a FirmVersions element with no children.
        /// </summary>
        [XmlElement(ElementName = "FirmVersion")]
        public List<FirmVersionXml> FirmVersion { get; set; }
    }

    [XmlRoot(ElementName = "FirmwareInformation")]
    public class FirmwareInformationXml : IXml
    {
        [XmlElement(ElementName = "ModelName")]
        public string ModelName { get; set; }

        [XmlElement(ElementName = "Serial")]
        public string Serial { get; set; }

        [XmlElement(ElementName = "Spec")]
        public string Spec { get; set; }

        [XmlElement(ElementName = "FirmVersions")]
        public FirmVersionsXml FirmVersions { get; set; }

        [XmlElement(ElementName = "FormatVersion")]
        public string FormatVersion { get; set; } = "1.0";
    }

    public static class FirmwareInformationXmlHelper
    {
        /// <summary>
        /// This uses the upper-case "XML" spelling, unlike the fax helper's ToXmlString.
        /// </summary>
        public static string ToXMLString(this FirmwareInformation self)
            => self.ToXML().Serialize();

        public static FirmwareInformationXml ToXML(this FirmwareInformation self)
        {
            var vers = new FirmVersionsXml()
            {
                FirmVersion = self.FirmVersions.Select(s => s.ToXML()).ToList()
            };

            var xml = new FirmwareInformationXml()
            {
                ModelName = self.ModelName,
                Serial = self.SerialNumber,
                Spec = self.Spec,
                FirmVersions = vers,
            };

            return xml;
        }

        /// <summary>
        /// This overload is chosen by the receiver type, so it converts a single version entry.
        /// Both ToXML methods share the name without clashing.
        /// </summary>
        public static FirmVersionXml ToXML(this FirmwareVersion self)
        {
            return new FirmVersionXml()
            {
                FirmID = self.FirmID,
                Version = self.Version
            };
        }
    }
}
