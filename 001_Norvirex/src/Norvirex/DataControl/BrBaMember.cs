/*
 * Models an address-book group member as a single XML attribute holding a dotted contact id, and
 * converts between that string and the nested BrContactId object. The string has four
 * dot-separated parts: dial minor, phone-book name, numeric id and numeric index. ToString writes
 * them in that order, and getContactId or parse read them back. A member can be built from a
 * BrContactId, or from a BrVcard plus an index, in which case the vcard's phone-book type supplies
 * the first two parts through the static BrPhoneBook.PhoneBooks table. Equality for both types
 * rests on that id string when it is available.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrBaMember : BrXmlBase
    {
        [XmlAttribute("contact-id", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords", Form = XmlSchemaForm.Qualified)]
        public string baContactId { get; set; }

        /// <summary>
        /// Two members compare by contact id when either id is non-null. Otherwise the
        /// comparison falls back to the base equality.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o != null && o is BrBaMember && (this.baContactId != null || ((BrBaMember)o).baContactId != null))
            {
                return string.Equals(this.baContactId, ((BrBaMember)o).baContactId);
            }
            return base.Equals(o);
        }

        public override int GetHashCode()
        {
            // A null id contributes 0, so the hash then comes from the base alone.
            return (this.baContactId != null ? this.baContactId.GetHashCode() : 0) ^ base.GetHashCode();
        }

        public BrBaMember.BrContactId getContactId()
        {
            if (this.baContactId == null)
            {
                return null;
            }
            // Example: "speed.standard.5.2" splits into four parts and is accepted, while
            // "speed.standard.5" gives three parts and returns null.
            string[] array = this.baContactId.Split('.');
            if (array == null || array.Length != 4)
            {
                return null;
            }
            BrBaMember.BrContactId brContactId;
            // Unlike parse, malformed input here yields null rather than an exception; a
            // non-numeric id or index raises FormatException, which is caught below.
            try
            {
                brContactId = new BrBaMember.BrContactId();
                int num = 0;
                brContactId.dialMinor = array[num++];
                brContactId.pbName = array[num++];
                brContactId.id = int.Parse(array[num++]);
                // The fourth part goes into the index property inherited from BrContactInfoBase.
                brContactId.setIndex(int.Parse(array[num++]));
            }
            catch (NullReferenceException m)
            {
                string message = m.Message;
                return null;
            }
            catch (IndexOutOfRangeException ex)
            {
                string message2 = ex.Message;
                return null;
            }
            catch (FormatException ex2)
            {
                string message3 = ex2.Message;
                return null;
            }
            return brContactId;
        }

        public BrBaMember setContactId(BrBaMember.BrContactId newContactId)
        {
            // If any part of the id is unset, ToString returns null and the attribute becomes
            // null; a null argument throws NullReferenceException.
            this.baContactId = newContactId.ToString();
            return this;
        }

        public BrBaMember()
        {
        }

        public BrBaMember(BrBaMember.BrContactId cid)
        {
            this.baContactId = cid.ToString();
        }

        public BrBaMember(BrVcard vcard, int idx)
        {
            var phoneBookType = vcard.getPhoneBookType();
            BrContactInfoBase contactInfo = vcard.getContactInfo(idx);
            var id = vcard.getId();
            // The index must name an existing tel or email entry of the vcard, otherwise
            // construction fails with IndexOutOfRangeException instead of producing a member that
            // points nowhere.
            if (contactInfo == null)
            {
                throw new IndexOutOfRangeException("contact info not found in idx=" + idx + " of vcard id=" + vcard.getId());
            }
            // Combines the phone book's type and name with the vcard's id and the entry index; for
            // a Speed vcard with dial id 5 and index 2 this gives "speed.standard.5.2".
            var cbContactId = new BrContactId(phoneBookType, id, idx);
            this.baContactId = cbContactId.ToString();
        }

        /// <summary>
        /// Parsed form of a member's contact id; the index part lives in the inherited index
        /// property, and id stays -1 until set.
        /// </summary>
        public class BrContactId : BrContactInfoBase
        {
            private const string PERIOD = ".";

            public string dialMinor;

            public string pbName;

            public override bool Equals(object o)
            {
                // Two ids are equal when their dotted strings match; if either string is null
                // because a part is unset, the check falls back to the index-only comparison in
                // BrContactInfoBase.
                if (o != null && o is BrBaMember.BrContactId)
                {
                    string cidString = o.ToString();
                    string text = this.ToString();
                    if (cidString != null && text != null)
                    {
                        return text.Equals(cidString);
                    }
                }
                return base.Equals(o);
            }

            public override int GetHashCode()
            {
                int num = (this.dialMinor != null) ? this.dialMinor.GetHashCode() : 0;
                int num2 = (this.pbName != null) ? this.pbName.GetHashCode() : 0;
                return num ^ num2 ^ this.id ^ base.GetHashCode();
            }

            public string getDialMinor()
            {
                return this.dialMinor;
            }

            public string getDialName()
            {
                return this.pbName;
            }

            public int getId()
            {
                return this.id;
            }

            /// <summary>
            /// -1 marks the id as unset, and ToString returns null while it stays so.
            /// </summary>
            public int id = -1;

            public BrContactId()
            {
            }

            public BrContactId(BrPhoneBookType phoneBookType, int id1, int idx1)
            {
                // The phone-book type must be a key of PhoneBooks, or the lookup throws
                // KeyNotFoundException. The Group entry has a null type, so an id built for it has
                // a null dialMinor and its ToString yields null.
                BrPhoneBook brPhoneBook = BrPhoneBook.PhoneBooks[phoneBookType];
                this.dialMinor = brPhoneBook.getType();
                this.pbName = brPhoneBook.getName();
                this.id = id1;
                this.setIndex(idx1);
            }

            public static BrBaMember.BrContactId parse(string cidString)
            {
                return new BrBaMember.BrContactId(cidString);
            }

            private BrContactId(string cidString)
            {
                // Surrounding whitespace is trimmed first; a wrong part count, or a non-numeric id
                // or index, is reported as BrPhoenixFormatException, with the underlying exception
                // kept as the inner exception.
                string[] array = cidString.Trim().Split('.');
                if (array == null || array.Length != 4)
                {
                    throw new BrPhoenixFormatException("wrong contact id format");
                }
                try
                {
                    int num = 0;
                    this.dialMinor = array[num++];
                    this.pbName = array[num++];
                    this.id = int.Parse(array[num++]);
                    this.setIndex(int.Parse(array[num++]));
                }
                catch (NullReferenceException innerException)
                {
                    throw new BrPhoenixFormatException("wrong contact id format1", innerException);
                }
                catch (IndexOutOfRangeException innerException2)
                {
                    throw new BrPhoenixFormatException("wrong contact id format2", innerException2);
                }
                catch (FormatException innerException3)
                {
                    throw new BrPhoenixFormatException("wrong contact id format3", innerException3);
                }
            }

            public override string ToString()
            {
                // Builds "dialMinor.pbName.id.index" one part at a time and returns null as soon
                // as a part is missing; -1 is the missing marker for both id and index, so an
                // index of -1 can never be encoded.
                string text = "";
                if (this.dialMinor == null)
                {
                    return null;
                }
                text = text + this.dialMinor + ".";
                if (this.pbName == null)
                {
                    return null;
                }
                text = text + this.pbName + ".";
                if (this.id == -1)
                {
                    return null;
                }
                text = text + this.id + ".";
                if (this.getIndex() == -1)
                {
                    return null;
                }
                return text + this.getIndex();
            }
        }
    }
}
