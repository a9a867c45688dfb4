/*
 * Base for a vcard's contact entries, such as tel and email, carrying the index attribute that
 * positions an entry within its vcard. Equality and hash depend on the index alone, so at this
 * level any two entries with the same index compare equal. Subclasses compare their own fields
 * before deferring to this check.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrContactInfoBase : BrXmlBase
    {
        /// <summary>
        /// Defaults to 0 as an int; BrBaMember.BrContactId also stores the fourth part of its
        /// dotted id here.
        /// </summary>
        [XmlAttribute("index", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords", Form = XmlSchemaForm.Qualified)]
        public int index { get; set; }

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
            if (!(o is BrContactInfoBase))
            {
                return false;
            }
            BrContactInfoBase brContactInfoBase = (BrContactInfoBase)o;
            return this.index == brContactInfoBase.index;
        }

        public override int GetHashCode()
        {
            return this.index;
        }

        public int getIndex()
        {
            return this.index;
        }

        public BrContactInfoBase setIndex(int newIndex)
        {
            this.index = newIndex;
            return this;
        }

        public BrContactInfoBase()
        {
        }
    }
}
