/*
 * Defines the SerioCommands XML root element for XmlSerializer. It has a version attribute that
 * defaults to "1.1" and up to four child elements: IoCopy, IoScanAndSend, IoContinue and
 * NotifyDevStatus. Each child is written only when set, since XmlSerializer omits null elements.
 * The set methods return the same instance, so a command can be built in one chained expression.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// The serialized root name comes from ELEMENT_NAME, so changing that constant renames the root
    /// element.
    /// </summary>
    [XmlRoot(ELEMENT_NAME)]
    public class BrSerioCommands : BrXmlRootElement
    {
        public const string ELEMENT_NAME = "SerioCommands";
        /// <summary>
        /// Holds one empty prefix mapped to an empty namespace. When passed to
        /// XmlSerializer.Serialize, it stops the default xsi and xsd declarations from appearing on
        /// the root element.
        /// </summary>
        public static XmlSerializerNamespaces NAMESPACE_DICTIONARY = new XmlSerializerNamespaces(new XmlQualifiedName[] { new XmlQualifiedName("", "") } );
        [XmlAttribute]
        public string version { get; set; } = "1.1";

        [XmlElement("IoCopy")]
        public BrIoCopy ioCopy { get; set; }

        [XmlElement("IoScanAndSend")]
        public BrIoScanAndSend ioScanAndSend { get; set; }

        [XmlElement("IoContinue")]
        public BrIoContinue ioContinue { get; set; }

        [XmlElement("NotifyDevStatus")]
        public BrNotifyDevStatus notifyDevStatus { get; set; }
        public string getVersion()
        {
            return version;
        }

        public void setVersion(string version)
        {
            this.version = version;
        }

        public BrIoCopy getIoCopy()
        {
            return ioCopy;
        }

        public BrIoScanAndSend getIoScanAndSend()
        {
            return ioScanAndSend;
        }

        public BrIoContinue getIoContinue()
        {
            return ioContinue;
        }

        public BrNotifyDevStatus getNotifyDevStatus()
        {
            return notifyDevStatus;
        }

        public BrSerioCommands setNotifyDevStatus(BrNotifyDevStatus status)
        {
            notifyDevStatus = status;
            return this;
        }

        public BrSerioCommands setIoCopy(BrIoCopy ioCopy)
        {
            this.ioCopy = ioCopy;
            return this;
        }

        public BrSerioCommands setIoContinue(BrIoContinue ioContinue)
        {
            this.ioContinue = ioContinue;
            return this;
        }

        public BrSerioCommands setIoScanAndSend(BrIoScanAndSend ioScanAndSend)
        {
            this.ioScanAndSend = ioScanAndSend;
            return this;
        }
    }
}
