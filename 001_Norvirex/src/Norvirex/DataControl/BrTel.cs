/*
 * Models a phone-number entry of a vcard as a text element plus the index inherited from
 * BrContactInfoBase. Two entries are equal when their numbers match null-safely and their indices
 * are equal, and the hash mixes both.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrTel : BrContactInfoBase
    {
        [XmlElement("text")]
        public string text { get; set; }

        public override bool Equals(object o)
        {
            if (this == o)
            {
                return true;
            }
            if (o == null)
            {
                return false;
            }
            if (!(o is BrTel))
            {
                return false;
            }
            BrTel other = (BrTel)o;
            if (!BrUtility.safeEquals(this.text, other.text))
            {
                return false;
            }
            return base.Equals(o);
        }

        public override int GetHashCode()
        {
            return ((this.text != null) ? this.text.GetHashCode() : 0) ^ base.GetHashCode();
        }

        public BrTel()
        {
        }

        public BrTel(string dialNumber)
        {
            this.text = dialNumber;
        }

        public BrTel(int index, string dialNumber)
        {
            this.setIndex(index);
            this.text = dialNumber;
        }

        /// <summary>
        /// Null and empty numbers both yield the default; for example getNumber("none") on an entry
        /// whose text is "" returns "none".
        /// </summary>
        public string getNumber(string defaultNumber)
        {
            if (this.text == null || this.text.Length < 1)
            {
                return defaultNumber;
            }
            return this.text;
        }

        public BrTel setNumber(string newNumber)
        {
            this.text = newNumber;
            return this;
        }
    }
}
