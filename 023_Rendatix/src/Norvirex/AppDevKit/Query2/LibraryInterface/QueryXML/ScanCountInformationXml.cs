/*
 * Describes the XML shape of a scan-count result: a ScanCountInformation root with one ScanCount
 * block and a FormatVersion that defaults to "1.0". The block has one counter per feed path: ADF
 * simplex, flatbed and ADF duplex.
 */
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    [XmlRoot(ElementName = "ScanCountInformation")]
    public class ScanCountInformationXml : IXml
    {
        [XmlElement(ElementName = "ScanCount")]
        public ScanCountXml ScanCount { get; set; }

        [XmlElement(ElementName = "FormatVersion")]
        public string FormatVersion { get; set; } = "1.0";
    }

    [XmlRoot(ElementName = "ScanCount")]
    public class ScanCountXml
    {
        /// <summary>
        /// The counters are strings, so their text is written exactly as supplied, with no numeric
        /// formatting. XmlSerializer leaves out any counter that is null.
        /// </summary>
        [XmlElement(ElementName = "ADF_simplex")]
        public string ADF_simplex { get; set; }

        [XmlElement(ElementName = "Flatbed")]
        public string Flatbed { get; set; }

        [XmlElement(ElementName = "ADF_duplex")]
        public string ADF_duplex { get; set; }
    }
}
