/*
 * Top-level container for the general section: XmlSerializer maps the Common, AddressBook and Fax
 * child elements in the BR_BDI namespace onto one object each, and the getters return those
 * deserialized children unchanged. Any of them is null when its element is absent, so a chain such
 * as getBdiFax().getReceivedFaxMaxCount needs a null check first.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    #region BrBdiGeneral Class

    /// <summary>
    /// BdiGeneralクラス.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public class BrBdiGeneral : BrXmlBase {

        /// <summary>
        /// BdiCommon
        /// </summary>
        /// <remarks></remarks>
        [XmlElement("Common", Namespace = BR_BDI)]
        public BrBdiCommon bdiCommon { get; set; }

        /// <summary>
        /// BdiAddressBook
        /// </summary>
        /// <remarks></remarks>
        [XmlElement("AddressBook", Namespace = BR_BDI)]
        public BrBdiAddressBook bdiAddressBook { get; set; }

        /// <summary>
        /// BdiFax配列
        /// </summary>
        /// <remarks></remarks>
        [XmlElement("Fax", Namespace = BR_BDI)]
        public BrBdiFax bdiFax { get; set; }

        public BrBdiCommon getBdiCommon() {
            return bdiCommon;
        }

        public BrBdiAddressBook getBdiAddressBook() {
            return bdiAddressBook;
        }

        public BrBdiFax getBdiFax() {
            return bdiFax;
        }

    }

    #endregion

}
