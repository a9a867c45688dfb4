/*
 * Copy capability model that pairs a scan and a print list of PSF data with a constrained
 * attribute and renders them to JSON. XmlSerializer fills bdiScan and bdiPrint from the Scan and
 * Print elements, and the getters expose the same objects through the scan and print capability
 * interfaces. toJsonObject asks each present list to write itself into a fresh object and maps the
 * constrained text through BrConstrainedExtend. It returns null when nothing was added.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    /// <summary>
    /// BdiCopyクラス on BdiConstraintsクラス.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public class BrBdiCopy : BrXmlBase, IBrSerioCopyCaps {

        /// <summary>
        /// PSFリスト.
        /// </summary>
        [XmlElement("Scan", Namespace = BR_BDI)]
        public BrPsfLists bdiScan { get; set; }

        /// <summary>
        /// PSFリスト.
        /// </summary>
        [XmlElement("Print", Namespace = BR_BDI)]
        public BrPsfLists bdiPrint { get; set; }

        /// <summary>
        /// Constrained有無を言語化.
        /// </summary>
        [XmlAttribute("constrained", Namespace = BR_BDI, Form = XmlSchemaForm.Qualified)]
        public string constrained { get; set; }

        public IBrSerioScanCaps getScan() {
            return bdiScan;
        }

        public IBrSerioPrintCaps getPrint() {
            return bdiPrint;
        }

        public BrConstrained getConstrained() {
            return BrConstrainedExtend.nameValueOf(constrained);
        }

        public BrJsonObject toJsonObject() {
            BrJsonObject json = new BrJsonObject();
            json.put(
                jsonKey(typeof(IBrSerioScanCaps))
                ,(bdiScan != null) ? bdiScan.toJsonObjectScan(new BrJsonObject()) : null
            );
            json.put(
                jsonKey(typeof(IBrSerioPrintCaps))
                ,(bdiPrint != null) ? bdiPrint.toJsonObjectPrint(new BrJsonObject()) : null
            );
            // An UNKNOWN mapping is stored as a null value instead of the text UNKNOWN.
            BrConstrained constrained = getConstrained();
            json.put( 
                 jsonKey(typeof(BrConstrained))
                ,constrained == BrConstrained.UNKNOWN ? null : constrained.ToString()
            );
            return (json.Length > 0) ? json : null;
        }
    }
}
