using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// BrFaxFeed
    /// </summary>
    [XmlRoot(ELEMENT_NAME, Namespace = BrXmlBase.W3_ATOM)]
    public class BrFaxFeed : BrXmlRootElement
    {
        public const string ELEMENT_NAME = "feed";

        /// <summary>
        /// isSuccess
        /// </summary>
        /// <returns></returns>
        public override bool isSuccess()
        {
            // A feed is always reported as successful and never carries an exception.
            return true;

        }

        /// <summary>
        /// getException. returns null.
        /// </summary>
        /// <returns></returns>
        public override Exception getException()
        {
            return null;
        }
        /// <summary>
        /// The Atom namespace takes the empty prefix so that feed elements are written unprefixed,
        /// and the extension elements use "bf".
        /// </summary>
        public static XmlSerializerNamespaces NAMESPACE_DICTIONARY = new XmlSerializerNamespaces(new XmlQualifiedName[]
        {
            new XmlQualifiedName("", W3_ATOM),
            new XmlQualifiedName("bf",W3_RENDATIX_ACTUAL_KEY),
        });
        /// <summary>
        /// get id of Fax Reception Status Observation
        /// </summary>
        [XmlElement("id")]
        public string id { get; set; }
        /// <summary>
        ///     get updatedtime.
        /// </summary>
        [XmlElement("updated")]
        public string updatedTime { get; set; }
        /// <summary>
        /// get latest fax entries
        /// </summary>
        [XmlElement("entry")]
        public List<BrFaxEntry> faxEntryList { get; set; }

        /// <summary>
        /// get faxentrylist
        /// </summary>
        /// <returns>FaxEntryList</returns>
        public List<BrFaxEntry> getFaxEntryList()
        {
            return this.faxEntryList;
        }

        /// <summary>
        /// set faxEntryList
        /// </summary>
        /// <param name="faxEntryList">faxentrylist</param>
        public void setFaxEntryList(List<BrFaxEntry> faxEntryList)
        {
            this.faxEntryList = faxEntryList;
        }
        /// <summary>
        /// get id
        /// </summary>
        /// <returns></returns>
        public string getId()
        {
            return this.id;
        }

        /// <summary>
        /// set id
        /// </summary>
        /// <param name="id"></param>
        public void setId(string id)
        {
            this.id = id;
        }
        /// <summary>
        /// return updated Time.
        /// </summary>
        /// <returns></returns>
        public DateTime? getUpdatedTime()
        {
            // A null or unparsable updated value yields null rather than an exception.
            if (updatedTime != null)
            {
                try
                {
                    return BrDateTimeUtility.ParseToValidDateTime(this.updatedTime);
                }
                catch (FormatException e)
                {
                    string str = e.Message; // avoid vs-compiler warning
                }
            }
            return null;
        }
        /// <summary>
        /// convert to BrJsonObject
        /// </summary>
        /// <returns></returns>
        public BrJsonObject toJsonObject()
        {
            BrJsonObject json = new BrJsonObject();
            json.put("Id", getId() );
            json.put("UpdatedTime", getUpdatedTime() );
            List<BrFaxEntry> list = getFaxEntryList();
            // A missing entry list omits the "Entry" key entirely, while an empty list exports an
            // empty array.
            if( list != null )
            {
                BrJsonArray jary = new BrJsonArray();
                foreach ( BrFaxEntry entry in list )
                {
                    jary.put(entry.toJsonObject());
                }
                json.put("Entry",jary);
            }
            return json;
        }
    }
}
