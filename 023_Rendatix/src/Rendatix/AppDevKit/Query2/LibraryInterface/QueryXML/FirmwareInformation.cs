/*
 * Maps firmware details to XML: a FirmwareInformation root with model name, serial, spec, a
 * FirmVersions block and FormatVersion "1.0". Extension methods convert the device-side
 * FirmwareInformation and each FirmwareVersion into these classes. ToXMLString hands the finished
 * object to XMLStringCreater for the string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;

namespace Rendatix.AppDevKit.Query2.LibraryInterface.QueryXML
{
    internal class DeviceInformationXml { }

    [XmlRoot(ElementName="FirmVersion")]
    public class FirmVersionXml {
        [XmlElement(ElementName="FirmID")] 
        public string FirmID { get; set; } 
        [XmlElement(ElementName="Version")] 
        public string Version { get; set; } 
    }

    [XmlRoot(ElementName="FirmVersions")]
    public class FirmVersionsXml {
        /// <summary>
        /// Each list item is written as a separate FirmVersion element directly under FirmVersions,
        /// with no inner wrapper.
        /// </summary>
        [XmlElement(ElementName="FirmVersion")] 
        public List<FirmVersionXml> FirmVersion { get; set; } 
    }

    [XmlRoot(ElementName="FirmwareInformation")]
    public class FirmwareInformationXml {
        [XmlElement(ElementName="ModelName")] 
        public string ModelName { get; set; } 
        [XmlElement(ElementName="Serial")] 
        public string Serial { get; set; } 
        [XmlElement(ElementName="Spec")] 
        public string Spec { get; set; } 
        [XmlElement(ElementName="FirmVersions")] 
        public FirmVersionsXml FirmVersions { get; set; } 
        [XmlElement(ElementName="FormatVersion")] 
        public string FormatVersion { get; set; } = "1.0";
    }

    /// <summary>
    /// <see cref="FirmwareInformation"/> 用のXML変換ヘルパークラス。
    /// </summary>
    public static class FirmwareInformationXmlHelper
    {
        public static string ToXMLString(this FirmwareInformation self)
        {
            return XMLStringCreater.Create(self.ToXML());
        }
        /// <summary>
        /// Builds the version block first by mapping every FirmVersions entry, in order, through
        /// the FirmwareVersion overload below, then copies the scalar fields. The XML element
        /// Serial is fed from SerialNumber.
        /// </summary>
        public static FirmwareInformationXml ToXML(this FirmwareInformation self)
        {
            var fw = new FirmVersionsXml()
            {
                FirmVersion = self.FirmVersions.Select(s => s.ToXML()).ToList()
            };
            return new FirmwareInformationXml()
            {
                ModelName = self.ModelName,
                Serial = self.SerialNumber,
                Spec = self.Spec,
                FirmVersions = fw
            };
        }

        /// <summary>
        /// Copies FirmID and Version unchanged; a null value leaves its element out of the
        /// serialized XML.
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
