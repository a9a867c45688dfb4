/*
 * Wraps a sort string as a text element so BrVcard can serialize it; the value constructor routes
 * through setValue, which returns this for chaining.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrBaSortString : BrXmlBase
    {
        [XmlElement("text")]
        public string text { get; set; }

        public BrBaSortString()
        {
        }

        public BrBaSortString(string newValue)
        {
            this.setValue(newValue);
        }

        public string getValue()
        {
            return this.text;
        }

        public BrBaSortString setValue(string newValue)
        {
            this.text = newValue;
            return this;
        }
    }
}
