/*
 * Holds the repeated Feature and Property elements of the Common section, read in the print schema
 * framework namespace, as two lists that the getters return by reference. Each XmlElement on a
 * List property collects the matching sibling elements directly under Common, with no wrapping
 * array element.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    #region BrBdiCommon Class

    /// <summary>
    /// BdiCommonクラス.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public class BrBdiCommon : BrXmlBase {

        /// <summary>
        /// 機能リスト.
        /// </summary>
        [XmlElement("Feature", Namespace = MS_PSF)]
        public List<BrPsfFeature> psfFeatureList { get; set; }

        /// <summary>
        /// プロパティリスト.
        /// </summary>
        [XmlElement("Property", Namespace = MS_PSF)]
        public List<BrPsfProperty> psfPropertyList { get; set; }

        public List<BrPsfFeature> getPsfFeatureList() {
            return psfFeatureList;
        }

        public List<BrPsfProperty> getPsfPropertyList() {
            return psfPropertyList;
        }
    }

    #endregion
}
