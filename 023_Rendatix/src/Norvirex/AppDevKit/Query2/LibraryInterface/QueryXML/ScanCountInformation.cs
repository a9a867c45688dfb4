/*
 * Shapes scan counters as XML: a ScanCountInformation root holding one ScanCount element with
 * simplex ADF, duplex ADF and flatbed values, plus a FormatVersion of "1.0". The helper extension
 * turns a list of per-source counts into that object. ToXMLString then passes the object to
 * XMLStringCreater for its string form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    [XmlRoot(ElementName="ScanCountInformation")]
    public class ScanCountInformationXml : IXml {
        [XmlElement(ElementName="ScanCount")] 
        public ScanCountXml ScanCount { get; set; } 
        [XmlElement(ElementName="FormatVersion")] 
        public string FormatVersion { get; set; } = "1.0";
    }
    [XmlRoot(ElementName="ScanCount")]
    public class ScanCountXml {
        [XmlElement(ElementName="ADF_simplex")] 
        public string ADF_simplex { get; set; } 
        [XmlElement(ElementName="Flatbed")] 
        public string Flatbed { get; set; } 
        [XmlElement(ElementName="ADF_duplex")] 
        public string ADF_duplex { get; set; } 
    }

    /// <summary>
    /// <see cref="ScanCountInformation"/> 用のXML変換ヘルパークラス。
    /// </summary>
    public static class ScanCountInformationXmlHelper
    {
        public static string ToXMLString(this List<ScanCountInformation> self)
        {
            return XMLStringCreater.Create(self.ToXML());
        }
        public static ScanCountInformationXml ToXML(this List<ScanCountInformation> self)
        {
            // Each source takes the first list entry of its type, so a later duplicate is ignored.
            // A missing source leaves its property null, and XmlSerializer omits null elements by
            // default. Example: entries ADF_Simplex=120 and FlatBed=8 give ADF_simplex "120",
            // Flatbed "8" and no ADF_duplex element.
            var sc = new ScanCountXml()
            {
                ADF_simplex = self.FirstOrDefault(i => i.SourceType == ScanSourceType.ADF_Simplex)?.ScanCount.ToString(),
                ADF_duplex = self.FirstOrDefault(i => i.SourceType == ScanSourceType.ADF_Duplex)?.ScanCount.ToString(),
                Flatbed = self.FirstOrDefault(i => i.SourceType == ScanSourceType.FlatBed)?.ScanCount.ToString()
            };
            return new ScanCountInformationXml()
            {
                ScanCount = sc
            };
        }
    }
}
