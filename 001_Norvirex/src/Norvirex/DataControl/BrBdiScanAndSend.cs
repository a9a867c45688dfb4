/*
 * Maps the bdi ScanAndSend element. Its Scan and ImageSend children deserialize into BrPsfLists
 * objects, and its qualified constrained attribute is kept as a raw string. The interface getters
 * return those same objects. toJsonObject builds a JSON object keyed by interface type and
 * converts the constraint string to an enum only at that point.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    //type="bdi:scanAndSendType"
    public class BrBdiScanAndSend : BrXmlBase, IBrSerioScanAndSendCaps
    {
        [XmlElement("Scan", Namespace = BrConstsXmlNamespace.NAMESPACE_BDI_STRING)]
        public BrPsfLists bdiScan { get; set; }

        [XmlElement("ImageSend", Namespace = BrConstsXmlNamespace.NAMESPACE_BDI_STRING)]
        public BrPsfLists bdiImageSend { get; set; }

        /// <summary>
        /// Stays null when the attribute is absent, and getConstrained parses it on every call.
        /// </summary>
        [XmlAttribute("constrained", Namespace = BrConstsXmlNamespace.NAMESPACE_BDI_STRING, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string constrained { get; set; } = null;

        #region IBrSerioScanAndSendCaps
        public IBrSerioScanCaps getScan()
        {
            return bdiScan;
        }

        public IBrSerioImageSendCaps getImageSend()
        {
            return bdiImageSend;
        }
        #endregion

        #region IBrConstrainedCaps
        public BrConstrained getConstrained()
        {
            return BrConstrainedExtend.nameValueOf(constrained);
        }

        #endregion

        public BrJsonObject toJsonObject()
        {
            BrJsonObject obj = new BrJsonObject();

            BrConstrained constrained = getConstrained();
            // UNKNOWN is written as a null value rather than as its enum name.
            obj.put(jsonKey(typeof(BrConstrained)), constrained == BrConstrained.UNKNOWN ? null : constrained.ToString());

            // The cast back to BrPsfLists holds because getScan returns the deserialized field
            // unchanged. The same BrPsfLists type supplies separate scan and image-send JSON
            // forms.
            obj.put(jsonKey(typeof(IBrSerioScanCaps)), getScan() == null ? null : ((BrPsfLists)getScan()).toJsonObjectScan(new BrJsonObject()));
            obj.put(jsonKey(typeof(IBrSerioImageSendCaps)), getImageSend() == null ? null : ((BrPsfLists)getImageSend()).toJsonObjectImageSend(new BrJsonObject()));
            return obj;
        }
    }
}
