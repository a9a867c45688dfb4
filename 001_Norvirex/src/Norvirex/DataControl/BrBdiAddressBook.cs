/*
 * Deserialized model of the address book element. XmlSerializer fills the GeneralBooks and
 * GroupBooks wrapper objects and the qualified constrained attribute, all in the BR_BDI namespace.
 * The getters return those child objects as they were read. A child element that is absent from
 * the XML leaves its property null, so callers of the getters must expect null.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    #region BrBdiAddressBook Class

    /// <summary>
    /// BdiAddressBook on BdiGeneralクラス.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public class BrBdiAddressBook : BrXmlBase {

        /// <summary>
        /// BdiGeneralBook配列
        /// </summary>
        /// <remarks></remarks>
        [XmlElement("GeneralBooks", Namespace = BR_BDI)]
        public BrBdiGeneralBooks bdiGeneralBooks { get; set; }

        /// <summary>
        /// BdiGroupBook配列
        /// </summary>
        /// <remarks></remarks>
        [XmlElement("GroupBooks", Namespace = BR_BDI)]
        public BrBdiGroupBooks bdiGroupBooks { get; set; }

        /// <summary>
        /// Constrained有無を言語化.
        /// </summary>
        [XmlAttribute("constrained", Namespace = BR_BDI, Form = XmlSchemaForm.Qualified)]
        public string constrained { get; set; }

        public BrBdiGeneralBooks getBdiGeneralBooks() {
            return this.bdiGeneralBooks;
        }

        public BrBdiGroupBooks getBdiGroupBooks() {
            return this.bdiGroupBooks;
        }

    }

    #endregion

}
