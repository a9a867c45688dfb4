/*
 * Holds the CIFS transfer settings as a nested CifsParams XML element. They are reachable through
 * the serializable property or the get/set pair, and are added to the JSON form that the base
 * class builds.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// Cifs
    /// </summary>
    public class BrCifs : BrIoBase
    {
        /// <summary>
        /// 要素<cifsParams>
        /// </summary>
        [XmlElement("CifsParams")]
        public BrCifsParams cifsParams { get; set; }

        /// <summary>
        /// cifsParamsを取得する
        ///@return cifsParams
        /// </summary>
        public BrCifsParams getCifsParams()
        {
            return cifsParams;
        }
        /// <summary>
        /// cifsParamsを指定する
        ///@param cifsParams cifsParams
        /// </summary>
        public void setCifsParams(BrCifsParams cifsParams)
        {
            this.cifsParams = cifsParams;
        }

        public override BrJsonObject toJsonObject()
        {
            BrJsonObject jobj = base.toJsonObject();
            // Adds the nested parameters after the keys from base.toJsonObject, under the key
            // "BrCifsParams" taken from the type name, or a null value when none are set.
            jobj.put(typeof(BrCifsParams).Name, getCifsParams() != null ? getCifsParams().toJsonObject() : null);
            return jobj;
        }
    }
}
