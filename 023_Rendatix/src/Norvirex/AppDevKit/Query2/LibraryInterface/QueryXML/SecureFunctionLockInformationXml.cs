/*
 * Turns a secure function lock state into XML, either as a standalone document rooted at
 * SecureFunctionLockInformation or as an element inside the device status XML. ToXML maps the on
 * flag to "ON" or "OFF" and each locked function to its enum name. The first ToXMLString wraps
 * that element in the root type and serializes it. The StatusInformation overload attaches the
 * element to the status object's XML and hands the result to XMLStringCreater.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    /// <summary>
    /// Secure function lock state. The element names are not in the repo; chosen here (README).
    /// </summary>
    [XmlRoot(ElementName = "SecureFunctionLockInformation")]
    public class SecureFunctionLockInformationXml : IXml
    {
        [XmlElement(ElementName = "SecureFunctionLock")]
        public SecureFunctionLockXml SecureFunctionLock { get; set; }

        /// <summary>
        /// Defaults to "1.0", so each document from ToXMLString carries a version without the
        /// caller setting one.
        /// </summary>
        [XmlElement(ElementName = "FormatVersion")]
        public string FormatVersion { get; set; } = "1.0";
    }

    [XmlRoot(ElementName = "SecureFunctionLock")]
    public class SecureFunctionLockXml
    {
        /// <summary>"ON" or "OFF".</summary>
        [XmlElement(ElementName = "State")]
        public string State { get; set; }

        /// <summary>
        /// Written as a LockedFunctions element holding one Function element per entry. An empty
        /// list still gives an empty LockedFunctions element.
        /// </summary>
        [XmlArray(ElementName = "LockedFunctions")]
        [XmlArrayItem(ElementName = "Function")]
        public List<string> LockedFunctions { get; set; }
    }

    public static class SecureFunctionLockInformationXmlHelper
    {
        public static string ToXMLString(this SecureFucntionLockInformation self)
        {
            return new SecureFunctionLockInformationXml { SecureFunctionLock = self.ToXML() }.Serialize();
        }

        public static SecureFunctionLockXml ToXML(this SecureFucntionLockInformation self)
        {
            // A null function list becomes an empty list, so the LockedFunctions element is always
            // present. With two locked functions there are two Function elements, each holding the
            // enum member's name.
            return new SecureFunctionLockXml
            {
                State = self.IsSecureFucntionLockOn ? "ON" : "OFF",
                LockedFunctions = (self.LockedFunctions ?? Enumerable.Empty<SecureFucntionLockInformation.FucntionType>()).Select(f => f.ToString()).ToList(),
            };
        }

        /// <summary>
        /// Status XML with the lock state added as DeviceStatusInformation/SecureFunctionLock
        /// (left out when <paramref name="secureFunctionLock"/> is null).
        /// </summary>
        public static string ToXMLString(this StatusInformation self, SecureFucntionLockInformation secureFunctionLock)
        {
            var xml = self.ToXML();
            // Set after the status conversion, so this value replaces any lock element already on
            // the status XML.
            xml.SecureFunctionLock = secureFunctionLock?.ToXML();
            return XMLStringCreater.Create(xml);
        }
    }
}
