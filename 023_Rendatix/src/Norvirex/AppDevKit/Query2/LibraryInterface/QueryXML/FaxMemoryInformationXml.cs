/*
 * Converts a FaxMemoryInformation value into an XML-serializable tree and can render it as a
 * string. The root FaxMemoryInformation element holds a ReceivedMode (the current mode plus a
 * SupportModes list) and a FaxMemoryCount (current, new and max counts plus a state). ToXml copies
 * the fields into this tree. ToXmlString then passes the result to the IXml Serialize extension.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    [XmlRoot(ElementName = "FaxMemoryInformation")]
    public class FaxMemoryInformationXml : IXml
    {
        [XmlElement(ElementName = "ReceivedMode")]
        public ReceivedMode ReceivedMode { get; set; }

        [XmlElement(ElementName = "FaxMemoryCount")]
        public FaxMemoryCount FaxMemoryCount { get; set; }

        /// <summary>
        /// The ToXml helper never sets this property, so it is always written as "1.0".
        /// </summary>
        [XmlElement(ElementName = "FormatVersion")]
        public string FormatVersion { get; set; }  = "1.0";

        
    }

    [XmlRoot(ElementName = "ReceivedMode")]
    public class ReceivedMode
    {
        [XmlElement(ElementName = "CurrentMode")]
        public FaxMemoryReceivedModeType CurrentMode { get; set; }

        [XmlElement(ElementName = "SupportModes")]
        public SupportModes SupportModes { get; set; }
    }

    [XmlRoot(ElementName = "SupportModes")]
    public class SupportModes
    {
        /// <summary>
        /// Because the list has XmlElement and no XmlArray attribute, each item becomes its own
        /// Mode element directly inside SupportModes. For example, two supported modes give two
        /// sibling Mode elements, with no extra wrapper.
        /// </summary>
        [XmlElement(ElementName = "Mode")]
        public List<FaxMemoryReceivedModeType> Mode { get; set; }
    }

    [XmlRoot(ElementName = "FaxMemoryCount")]
    public class FaxMemoryCount
    {
        [XmlElement(ElementName = "Current")]
        public int Current { get; set; }

        [XmlElement(ElementName = "New")]
        public int New { get; set; }

        [XmlElement(ElementName = "Max")]
        public int Max { get; set; }

        [XmlElement(ElementName = "State")]
        public FaxMemoryState State { get; set; }
    }

    public static class FaxMemoryInformationXmlHelper
    {
        /// <summary>
        /// Note the lower-case "Xml" spelling, unlike the firmware helper's ToXMLString. Callers
        /// must use the exact name for each source type.
        /// </summary>
        public static string ToXmlString(this FaxMemoryInformation self)
            => self.ToXml().Serialize();


        public static FaxMemoryInformationXml ToXml(this FaxMemoryInformation self)
        {
            var count = new FaxMemoryCount()
            {
                Current = self.FaxMemoryReceiveCount.CurrentReceiveCount,
                New = self.FaxMemoryReceiveCount.NewReceiveCount,
                Max = self.FaxMemoryReceiveCount.MaxReceiveCount,
                State = self.FaxMemoryReceiveCount.State,
            };

            var mode = new ReceivedMode()
            {
                CurrentMode = self.FaxMemoryReceivedMode.CurrentMode,
                SupportModes = new SupportModes()
                {
                    Mode = self.FaxMemoryReceivedMode.SupportedModes.ToList()
                },
            };

            // FormatVersion is left at its initializer default.
            var xml = new FaxMemoryInformationXml()
            {
                ReceivedMode = mode,
                FaxMemoryCount = count,
            };

            return xml;
        }
    }
}
