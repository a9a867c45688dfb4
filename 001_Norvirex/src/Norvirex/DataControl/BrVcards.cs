using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// The address book list sent to and read from the device; the phone book type is local state
    /// and is handed on to each vcard, so that their ids land in the right attribute.
    /// </summary>
    [XmlRoot(ELEMENT_NAME)]
    public class BrVcards : BrXmlRootElement
    {
        public const string ELEMENT_NAME = "vcards";

        public static XmlSerializerNamespaces NAMESPACE_DICTIONARY = new XmlSerializerNamespaces(new XmlQualifiedName[]
        {
            new XmlQualifiedName("ba", BR_BA),
            new XmlQualifiedName("", "")
        });

        [XmlElement("vcard")]
        public List<BrVcard> vcard { get; set; }

        [XmlIgnore]
        private BrPhoneBookType phoneBookType = BrPhoneBookType.Speed;

        public List<BrVcard> getVcard()
        {
            return this.vcard;
        }

        public BrPhoneBookType getPhoneBookType()
        {
            return this.phoneBookType;
        }

        public BrVcards setPhoneBookType(BrPhoneBookType type)
        {
            this.phoneBookType = type;
            if (this.vcard != null)
            {
                this.vcard.ForEach(v => v.setPhoneBookType(type));
            }
            return this;
        }
    }

    /// <summary>
    /// An e-mail address entry of a vcard, like BrTel for numbers.
    /// </summary>
    public class BrEmail : BrContactInfoBase
    {
        [XmlElement("text")]
        public string text { get; set; }

        public override bool Equals(object o)
        {
            BrEmail other = o as BrEmail;
            return other != null && BrUtility.safeEquals(this.text, other.text) && base.Equals(o);
        }

        public override int GetHashCode()
        {
            return ((this.text != null) ? this.text.GetHashCode() : 0) ^ base.GetHashCode();
        }
    }

    /// <summary>
    /// The address a group links to, "dialMinor.pbName.id" (see BrVcard.getGroupLinkedAddress).
    /// </summary>
    public class BrGroupLinkedAddress
    {
        public string dialMinor;
        public string pbName;
        public int id;

        public string getType()
        {
            return this.dialMinor;
        }

        public string getName()
        {
            return this.pbName;
        }
    }

    /// <summary>
    /// One-touch entries have the members of speed-dial entries.
    /// </summary>
    public interface IBrVcardOnetouch<T> : IBrVcardSpeed<T>
    {
    }

    /// <summary>
    /// Capabilities of the group book; it has those of every phone book.
    /// </summary>
    public interface IBrGroupPhoneBookCaps : IBrPhoneBookCaps, IBrConstrainedCaps, IBrCapsBase
    {
    }

    /// <summary>
    /// Handed to IBrErrorHandler when a phone book entry breaks a rule of the capabilities.
    /// </summary>
    public class BrPhoneBookValidateException : System.Exception
    {
        public BrPhoneBookValidateException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Common type of the scaling capabilities (ratio, fit to page, paper size scale).
    /// </summary>
    public interface IPaperSizeScale
    {
    }
}
