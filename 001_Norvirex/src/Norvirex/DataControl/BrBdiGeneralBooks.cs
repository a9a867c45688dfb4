/*
 * Wrapper for the GeneralBooks element: its repeated GeneralBook children in the BR_BDI namespace
 * are collected into one list, which the getter returns by reference for searches such as
 * BrBdiGeneralBook.findAll.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    #region BrBdiGeneralBooks Class

    /// <summary>
    /// GeneralBooks 配下の GeneralBook配列.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public class BrBdiGeneralBooks : BrXmlBase {

        /// <summary>
        /// BdiGeneralBook配列
        /// </summary>
        /// <remarks></remarks>
        [XmlElement("GeneralBook", Namespace = BR_BDI)]
        public List<BrBdiGeneralBook> bdiGenerakBookList { get; set; }

        public List<BrBdiGeneralBook> getBdiGenerakBookList() {
            return bdiGenerakBookList;
        }

    }

    #endregion

}
