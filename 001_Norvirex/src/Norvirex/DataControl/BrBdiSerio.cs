/*
 * Holds the Copy and ScanAndSend children of a bdi Serio element and exposes them through
 * IBrSerioCapabilities. toJsonObject casts each one back to its concrete type and nests its JSON
 * under a key derived from the interface type.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    //Serio 内の 1item
    //type="bdi:serioType"
    //<Serio xsi:type="bdi:serioType">
    public class BrBdiSerio : BrXmlBase, IBrSerioCapabilities
    {
        [XmlElement("Copy", Namespace = BrConstsXmlNamespace.NAMESPACE_BDI_STRING)]
        public BrBdiCopy bdiCopy {get;set;}

        [XmlElement("ScanAndSend", Namespace = BrConstsXmlNamespace.NAMESPACE_BDI_STRING)]
        public BrBdiScanAndSend bdiScanAndSend { get; set; }

        #region IBrSerioCapabilities
        public IBrSerioCopyCaps getCopy()
        {
            return bdiCopy;
        }

        public IBrSerioScanAndSendCaps getScanAndSend()
        {
            return bdiScanAndSend;
        }
        #endregion
        public BrJsonObject toJsonObject()
        {
            BrJsonObject obj = new BrJsonObject();
            IBrSerioCopyCaps copy = getCopy();
            IBrSerioScanAndSendCaps scanAndSend = getScanAndSend();
            // The casts hold because the getters return the deserialized fields unchanged.
            obj.put(jsonKey(typeof(IBrSerioCopyCaps)), copy == null ? null : ((BrBdiCopy)copy).toJsonObject());
            obj.put(jsonKey(typeof(IBrSerioScanAndSendCaps)), scanAndSend == null ? null : ((BrBdiScanAndSend)scanAndSend).toJsonObject());
            // An object with Length zero is replaced by null, so callers see absence rather than
            // an empty object.
            return obj.Length > 0 ? obj : null;
        }
    }
}
