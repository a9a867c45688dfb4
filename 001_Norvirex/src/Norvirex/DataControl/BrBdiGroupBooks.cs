/*
 * Wrapper for the GroupBooks element: its repeated GroupBook children in the BR_BDI namespace are
 * gathered into one list, returned by reference and searchable by name through
 * BrBdiPhoneBook.findFirstOf.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    #region BrBdiGroupBooks Class

    /// <summary>
    /// GroupBooks 配下の GroupBook配列.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public class BrBdiGroupBooks : BrXmlBase {

        /// <summary>
        /// BdiGroupBook配列
        /// </summary>
        /// <remarks></remarks>
        [XmlElement("GroupBook", Namespace = BR_BDI)]
        public List<BrBdiGroupBook> bdiGroupBookList { get; set; }

        public List<BrBdiGroupBook> getBdiGroupBookList() {
            return bdiGroupBookList;
        }

    }

    #endregion

}
