/*
 * Represents one address-book card that can act as a speed dial, a one-touch dial or a group. It
 * serializes a name, a sort string, tel and email lists and group members. A BrLocal object in the
 * inherited local field records the phone-book type, Speed by default, and its phone book decides
 * whether setId and getId use the dial-id or the group-id attribute. Tel and email entries are
 * addressed by index: setContactInfo removes any entry of either kind at that index before adding
 * the new one, and getContactInfoList returns the entries sorted by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrVcard : BrXmlBase, IBrVcardSpeed<BrVcard>, IBrVcardBase<BrVcard>, IBrVcardOnetouch<BrVcard>, IBrVcardGroup<BrVcard>
    {
        [XmlAttribute("dial-id", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords", Form = XmlSchemaForm.Qualified)]
        public string baDialId { get; set; }

        [XmlElement("fn")]
        public BrVcard.BrFn fn { get; set; }

        [XmlElement("sort-string", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords")]
        public BrBaSortString baSortString { get; set; }

        [XmlElement("tel")]
        public List<BrTel> tel { get; set; }

        [XmlElement("email")]
        public List<BrEmail> email { get; set; }

        [XmlAttribute("group-id", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords", Form = XmlSchemaForm.Qualified)]
        public string baGroupId { get; set; }

        [XmlAttribute("address", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords", Form = XmlSchemaForm.Qualified)]
        public string baAddress { get; set; }

        [XmlElement("members", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords")]
        public BrBaMembers baMembers { get; set; }

        /// <summary>
        /// Compares all eight serialized fields null-safely; the phone-book type held in local
        /// plays no part in equality.
        /// </summary>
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
            if (!(o is BrVcard))
            {
                return false;
            }
            BrVcard other = (BrVcard)o;
            if (!BrUtility.safeEquals(this.baAddress, other.baAddress))
            {
                return false;
            }
            if (!BrUtility.safeEquals(this.baDialId, other.baDialId))
            {
                return false;
            }
            if (!BrUtility.safeEquals(this.baGroupId, other.baGroupId))
            {
                return false;
            }
            if (!BrUtility.safeEquals(this.baMembers, other.baMembers))
            {
                return false;
            }
            if (!BrUtility.safeEquals(this.baSortString, other.baSortString))
            {
                return false;
            }
            if (!BrUtility.safeEquals(this.email, other.email))
            {
                return false;
            }
            if (!BrUtility.safeEquals(this.fn, other.fn))
            {
                return false;
            }
            return BrUtility.safeEquals(this.tel, other.tel);
        }

        public override int GetHashCode()
        {
            int num = (this.baAddress != null) ? this.baAddress.GetHashCode() : 0;
            int num2 = (this.baDialId != null) ? this.baDialId.GetHashCode() : 0;
            int num3 = (this.baGroupId != null) ? this.baGroupId.GetHashCode() : 0;
            int num4 = (this.baMembers != null) ? this.baMembers.GetHashCode() : 0;
            int num5 = (this.baSortString != null) ? this.baSortString.GetHashCode() : 0;
            int num6 = (this.email != null) ? this.email.GetHashCode() : 0;
            int num7 = (this.fn != null) ? this.fn.GetHashCode() : 0;
            int num8 = (this.tel != null) ? this.tel.GetHashCode() : 0;
            // Null fields contribute 0, and the phone-book type is left out, as it is in Equals.
            return num ^ num2 ^ num3 ^ num4 ^ num5 ^ num6 ^ num7 ^ num8;
        }

        /// <summary>
        /// local must be set here because every phone-book accessor casts it to BrLocal.
        /// </summary>
        public BrVcard()
        {
            this.local = new BrVcard.BrLocal();
        }

        public BrVcard(BrPhoneBookType phoneBookType)
        {
            this.local = new BrVcard.BrLocal();
            ((BrVcard.BrLocal)this.local).phoneBookType = phoneBookType;
        }

        public BrVcard setPhoneBookType(BrPhoneBookType phoneBookType)
        {
            ((BrVcard.BrLocal)this.local).phoneBookType = phoneBookType;
            return this;
        }

        public BrPhoneBookType getPhoneBookType()
        {
            return ((BrVcard.BrLocal)this.local).phoneBookType;
        }

        /// <summary>
        /// A group book writes group-id and any other book writes dial-id, leaving the other
        /// attribute as it was; changing the book type later therefore changes which attribute
        /// getId reads.
        /// </summary>
        public BrVcard setId(int id)
        {
            if (((BrVcard.BrLocal)this.local).phoneBook.isGroup())
            {
                this.baGroupId = id.ToString();
            }
            else
            {
                this.baDialId = id.ToString();
            }
            return this;
        }

        /// <summary>
        /// Returns -1 when the relevant attribute is missing; a non-numeric attribute makes
        /// int.Parse throw FormatException.
        /// </summary>
        public int getId()
        {
            if (((BrVcard.BrLocal)this.local).phoneBook.isGroup())
            {
                if (this.baGroupId == null)
                {
                    return -1;
                }
                return int.Parse(this.baGroupId);
            }
            else
            {
                if (this.baDialId == null)
                {
                    return -1;
                }
                return int.Parse(this.baDialId);
            }
        }

        /// <summary>
        /// Null, missing and empty names all yield the default.
        /// </summary>
        public string getName(string defaultName)
        {
            if (this.fn == null || this.fn.text == null || this.fn.text.Length < 1)
            {
                return defaultName;
            }
            return this.fn.text;
        }

        public BrVcard setName(string name)
        {
            // The name element is created on first use, so setName works on a fresh vcard.
            if (this.fn == null)
            {
                this.fn = new BrVcard.BrFn(name);
            }
            else
            {
                this.fn.text = name;
            }
            return this;
        }

        public string getSortString(string defaultRubi)
        {
            // A missing wrapper, a null value or an empty value all yield the default.
            if (this.baSortString == null || this.baSortString.getValue() == null || this.baSortString.getValue().Length < 1)
            {
                return defaultRubi;
            }
            return this.baSortString.getValue();
        }

        public BrVcard setSortString(string rubi)
        {
            if (this.baSortString == null)
            {
                this.baSortString = new BrBaSortString();
            }
            this.baSortString.setValue(rubi);
            return this;
        }

        /// <summary>
        /// Expects exactly three dot-separated parts: dial minor, phone-book name and id. For
        /// example "speed.standard.7" gives id 7, while "speed.standard" or a non-numeric id
        /// returns defaultGLA.
        /// </summary>
        public BrGroupLinkedAddress getGroupLinkedAddress(BrGroupLinkedAddress defaultGLA)
        {
            if (this.baAddress == null)
            {
                return defaultGLA;
            }
            string[] array = this.baAddress.Split('.');
            if (array.Length != 3)
            {
                return defaultGLA;
            }
            BrGroupLinkedAddress brGroupLinkedAddress = new BrGroupLinkedAddress();
            int num = 0;
            try
            {
                brGroupLinkedAddress.dialMinor = array[num++];
                brGroupLinkedAddress.pbName = array[num++];
                brGroupLinkedAddress.id = int.Parse(array[num++]);
                return brGroupLinkedAddress;
            }
            catch (NullReferenceException m)
            {
                string message = m.Message;
                return defaultGLA;
            }
            catch (IndexOutOfRangeException ex)
            {
                string message2 = ex.Message;
                return defaultGLA;
            }
            catch (FormatException ex2)
            {
                string message3 = ex2.Message;
                return defaultGLA;
            }
        }

        public BrVcard setGroupLinkedAddress(BrGroupLinkedAddress gla)
        {
            // Writes the same three-part form that getGroupLinkedAddress reads; a null argument
            // throws NullReferenceException.
            this.baAddress = gla.dialMinor + "." + gla.pbName + "." + gla.id;
            return this;
        }

        public List<BrBaMember> getGroupMembers(List<BrBaMember> defaultMemberList)
        {
            // Returns the default both when the members element is missing and when it holds no
            // list.
            if (this.baMembers == null || this.baMembers.getMember() == null)
            {
                return defaultMemberList;
            }
            return this.baMembers.getMember();
        }

        public BrVcard setGroupMembers(List<BrBaMember> newMemberList)
        {
            if (this.baMembers == null)
            {
                this.baMembers = new BrBaMembers();
            }
            // The given list is stored as is; passing null makes getGroupMembers return its
            // default afterwards.
            this.baMembers.setMember(newMemberList);
            return this;
        }

        /// <summary>
        /// A null filter takes both lists; otherwise only the list matching the filter's type is
        /// taken. Entries that are not of type T are left out of the result.
        /// </summary>
        public List<T> getContactInfoList<T>(T filterClass) where T : BrContactInfoBase
        {
            // Both lists are merged into one base-typed list so that a single sort orders tel and
            // email entries together.
            List<BrContactInfoBase> list = new List<BrContactInfoBase>();
            if (this.tel != null && (filterClass == null || filterClass is BrTel))
            {
                using (IEnumerator<BrTel> enumerator = this.tel.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        BrTel item = enumerator.Current;
                        list.Add(item);
                    }
                }
            }
            if (this.email != null && (filterClass == null || filterClass is BrEmail))
            {
                using (IEnumerator<BrEmail> enumerator2 = this.email.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        BrEmail item2 = enumerator2.Current;
                        list.Add(item2);
                    }
                }
            }
            // Sorts by ascending index before filtering; for example a tel at index 3 and an email
            // at index 1 come out email first when the filter is null and T is BrContactInfoBase.
            list.Sort(BrVcard.mComparator);
            return list.OfType<T>().ToList();
        }

        /// <summary>
        /// Replaces all contact info. A missing list is created by setContactInfo when needed.
        /// </summary>
        public IBrVcardSpeed<BrVcard> setContactInfoList(List<BrContactInfoBase> list)
        {
            // Existing lists are emptied in place rather than replaced, so other references to
            // them see the change.
            this.tel?.Clear();
            this.email?.Clear();
            this.addContactInfoList(list);
            return this;
        }

        public IBrVcardSpeed<BrVcard> addContactInfoList(List<BrContactInfoBase> list)
        {
            // Each entry is stored at its own index; a later entry sharing an index with an
            // earlier one replaces it.
            foreach (BrContactInfoBase brContactInfoBase in list)
            {
                this.setContactInfo(brContactInfoBase.getIndex(), brContactInfoBase);
            }
            return this;
        }

        /// <summary>
        /// Tel entries are searched before email, so if both held the same index the tel would be
        /// returned; entries added through setContactInfo never share an index.
        /// </summary>
        public BrContactInfoBase getContactInfo(int idx1)
        {
            BrTel brTel = this.findTelByIndex(idx1);
            if (brTel != null)
            {
                return brTel;
            }
            BrEmail brEmail = this.findEmailByIndex(idx1);
            if (brEmail != null)
            {
                return brEmail;
            }
            return null;
        }

        public BrContactInfoBase getContactInfoByContactId(BrBaMember.BrContactId cid, BrContactInfoBase defaultValue)
        {
            if (cid == null)
            {
                return defaultValue;
            }
            // Only the index part of the contact id is used; its phone-book and id parts are not
            // checked against this vcard.
            BrContactInfoBase contactInfo = this.getContactInfo(cid.getIndex());
            if (contactInfo == null)
            {
                return defaultValue;
            }
            return contactInfo;
        }

        /// <summary>
        /// Returns the first tel with the given index, or null when the list is missing or nothing
        /// matches.
        /// </summary>
        private BrTel findTelByIndex(int idx1)
        {
            if (this.tel == null)
            {
                return null;
            }
            using (List<BrTel>.Enumerator enumerator = this.tel.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BrTel item = enumerator.Current;
                    if (item.getIndex() == idx1)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        private BrEmail findEmailByIndex(int idx1)
        {
            if (this.email == null)
            {
                return null;
            }
            using (List<BrEmail>.Enumerator enumerator = this.email.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    BrEmail item = enumerator.Current;
                    if (item.getIndex() == idx1)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public BrVcard setContactInfo(int index1, BrContactInfoBase newInfo)
        {
            // An index1 of -1 keeps the entry's own index, while any other value overwrites it.
            // Example: setContactInfo(-1, tel at index 4) removes whatever is at 4 and stores the
            // tel there.
            int num = (index1 != -1) ? index1 : newInfo.getIndex();
            newInfo.setIndex(num);
            // Removing from both lists first lets a tel replace an email at the same index and
            // vice versa.
            this.RemoveContectInfo(num);
            if (newInfo is BrTel)
            {
                if (this.tel == null)
                {
                    this.tel = new List<BrTel>();
                }
                this.tel.Add((BrTel)newInfo);
            }
            else
            {
                // Only BrTel and BrEmail are stored; any other BrContactInfoBase subclass throws
                // BrPhoenixFormatException.
                if (!(newInfo is BrEmail))
                {
                    throw new BrPhoenixFormatException("unsupport type " + newInfo.GetType());
                }
                if (this.email == null)
                {
                    this.email = new List<BrEmail>();
                }
                this.email.Add((BrEmail)newInfo);
            }
            return this;
        }

        private void RemoveContectInfo(int index1)
        {
            if (this.tel != null)
            {
                this.tel.RemoveAll(brTel => brTel.getIndex() == index1);
            }
            if (this.email != null)
            {
                this.email.RemoveAll(brEmail => brEmail.getIndex() == index1);
            }
        }

        public List<BrTel> getTel()
        {
            return this.tel;
        }

        public BrVcard setTel(List<BrTel> newList)
        {
            // A non-null list is stored as given, without the per-index replacement that
            // setContactInfo applies; null clears the list or creates an empty one, so the
            // property is non-null afterwards.
            if (newList != null)
            {
                this.tel = newList;
            }
            else
            {
                if (this.tel != null)
                {
                    this.tel.Clear();
                }
                else
                {
                    this.tel = new List<BrTel>();
                }
            }
            return this;
        }

        public List<BrEmail> getEmail()
        {
            return this.email;
        }

        public BrVcard setEmail(List<BrEmail> newList)
        {
            // Same null handling as setTel: null clears or creates the list instead of storing
            // null.
            if (newList != null)
            {
                this.email = newList;
            }
            else
            {
                if (this.email != null)
                {
                    this.email.Clear();
                }
                else
                {
                    this.email = new List<BrEmail>();
                }
            }
            return this;
        }

        private static Comparison<BrContactInfoBase> mComparator = delegate (BrContactInfoBase lhs, BrContactInfoBase rhs)
        {
            // Orders by ascending index through the sign of the difference; for example 1 - 3 = -2
            // puts index 1 first.
            return lhs.getIndex() - rhs.getIndex();
        };

        /// <summary>
        /// Holds the phone-book type in the inherited local slot; phoneBook looks it up in
        /// BrPhoneBook.PhoneBooks on every access, so it follows changes made by setPhoneBookType.
        /// </summary>
        private class BrLocal : BrXmlBase.BrLocalBase
        {
            internal BrPhoneBook phoneBook
            {
                get
                {
                    return BrPhoneBook.PhoneBooks[this.phoneBookType];
                }
            }

            /// <summary>
            /// New vcards start as speed dials until a type is passed to the constructor or to
            /// setPhoneBookType.
            /// </summary>
            internal BrPhoneBookType phoneBookType = BrPhoneBookType.Speed;

            public BrLocal()
            {
            }
        }

        /// <summary>
        /// Wraps the formatted name as a text element; Equals compares the text alone.
        /// </summary>
        public class BrFn : BrXmlBase
        {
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
                if (!(o is BrFn))
                {
                    return false;
                }
                BrFn other = (BrFn)o;
                return BrUtility.safeEquals(this.text, other.text);
            }

            public override int GetHashCode()
            {
                return ((this.text != null) ? this.text.GetHashCode() : 0) ^ base.GetHashCode();
            }

            public BrFn()
            {
            }

            public BrFn(string refText)
            {
                this.text = refText;
            }

            [XmlElement("text")]
            public string text;
        }
    }
}
