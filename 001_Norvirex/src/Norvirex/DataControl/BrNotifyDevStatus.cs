/*
 * Device status notification command bound to XML: a StatusTypes string plus four acknowledgement
 * URL strings, each stored and written as given, with no conversion.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrNotifyDevStatus : BrIoBase
    {
        [XmlElement("StatusTypes")]
        public string StatusTypes { get; set; }
        [XmlElement("CmdRecvAckUrl")]
        public string CmdRecvAckUrl { get; set; }
        [XmlElement("JobStartAckUrl")]
        public string JobStartAckUrl { get; set; }
        [XmlElement("JobStatusAckUrl")]
        public string JobStatusAckUrl { get; set; }
        [XmlElement("JobFinAckUrl")]
        public string JobFinAckUrl { get; set; }
    }
}
