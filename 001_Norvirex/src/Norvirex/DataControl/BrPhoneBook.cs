/*
 * Describes the fixed set of phone books, each with a sub-URL, a type and a name, held in the
 * static PhoneBooks table keyed by BrPhoneBookType. The three valueOf overloads search that table
 * in the reverse direction, turning a type and name, a contact id or a group-linked address back
 * into a BrPhoneBookType. Each returns UNKNOWN when nothing matches or the input is null.
 * BrBaMember.BrContactId and BrVcard read the table to build contact ids and to decide whether a
 * vcard is a group.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrPhoneBook
    {
        private string subUrl;

        private string prmType;

        private string prmName;

        private BrPhoneBook(string suburl, string type, string name)
        {
            this.subUrl = suburl;
            this.prmType = type;
            this.prmName = name;
        }

        public string suburl()
        {
            return this.subUrl;
        }

        public string getType()
        {
            return this.prmType;
        }

        public string getName()
        {
            return this.prmName;
        }

        /// <summary>
        /// A book is a group only when its sub-URL equals the groups constant; in the table only
        /// the Group entry qualifies.
        /// </summary>
        public bool isGroup()
        {
            if (this.subUrl == null || !this.subUrl.Equals(BrPhoneBook.Def.PB_DIALMAJOR_GROUPS))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Matches type and name ignoring case and skips group books, so only Speed or OneTouch can
        /// be returned; for example valueOf("Standard", "ONETOUCH") gives OneTouch.
        /// </summary>
        public static BrPhoneBookType valueOf(string name, string type)
        {
            if (type == null || name == null)
            {
                return BrPhoneBookType.UNKNOWN;
            }
            var PhoneBooks = BrPhoneBook.PhoneBooks;
            foreach (KeyValuePair<BrPhoneBookType, BrPhoneBook> keyValuePair in PhoneBooks)
            {
                // UNKNOWN is skipped because its empty type and name would otherwise match empty
                // input.
                if (keyValuePair.Key != BrPhoneBookType.UNKNOWN)
                {
                    BrPhoneBook brPhoneBook = keyValuePair.Value;
                    if (!brPhoneBook.isGroup())
                    {
                        string strB = brPhoneBook.getType();
                        if (strB != null && type.Equals(strB, StringComparison.OrdinalIgnoreCase))
                        {
                            string strB2 = brPhoneBook.getName();
                            if (strB2 != null && name.Equals(strB2, StringComparison.OrdinalIgnoreCase))
                            {
                                return keyValuePair.Key;
                            }
                        }
                    }
                }
            }
            return BrPhoneBookType.UNKNOWN;
        }

        /// <summary>
        /// Unlike the string overload, this comparison is case-sensitive and skips neither UNKNOWN
        /// nor groups; the Group entry's null type means it never matches here.
        /// </summary>
        public static BrPhoneBookType valueOf(BrBaMember.BrContactId cid)
        {
            if (cid == null)
            {
                return BrPhoneBookType.UNKNOWN;
            }
            var PhoneBooks = BrPhoneBook.PhoneBooks;
            foreach (KeyValuePair<BrPhoneBookType, BrPhoneBook> keyValuePair in PhoneBooks)
            {
                BrPhoneBook brPhoneBook = keyValuePair.Value;
                string text = brPhoneBook.getType();
                if (text != null && text.Equals(cid.getDialMinor()))
                {
                    string text2 = brPhoneBook.getName();
                    if (text2 != null && text2.Equals(cid.getDialName()))
                    {
                        return keyValuePair.Key;
                    }
                }
            }
            return BrPhoneBookType.UNKNOWN;
        }

        /// <summary>
        /// Same case-sensitive scan as the contact-id overload, using the type and name the address
        /// reports.
        /// </summary>
        public static BrPhoneBookType valueOf(BrGroupLinkedAddress groupLinkedAddress)
        {
            if (groupLinkedAddress == null)
            {
                return BrPhoneBookType.UNKNOWN;
            }
            var PhoneBooks = BrPhoneBook.PhoneBooks;
            foreach (KeyValuePair<BrPhoneBookType, BrPhoneBook> keyValuePair in PhoneBooks)
            {
                BrPhoneBook brPhoneBook = keyValuePair.Value;
                string text = brPhoneBook.getType();
                if (text != null && text.Equals(groupLinkedAddress.getType()))
                {
                    string text2 = brPhoneBook.getName();
                    if (text2 != null && text2.Equals(groupLinkedAddress.getName()))
                    {
                        return keyValuePair.Key;
                    }
                }
            }
            return BrPhoneBookType.UNKNOWN;
        }

        /// <summary>
        /// The Group entry has no type, so none of the valueOf overloads can return it. The two
        /// dial entries share the standard name and differ only in type.
        /// </summary>
        public static Dictionary<BrPhoneBookType, BrPhoneBook> PhoneBooks = new Dictionary<BrPhoneBookType, BrPhoneBook>
        {
            {
                BrPhoneBookType.UNKNOWN,
                new BrPhoneBook("", "", "")
            },
            {
                BrPhoneBookType.Speed,
                new BrPhoneBook(BrPhoneBook.Def.PB_DIALMAJOR_DIALS, BrPhoneBook.Def.PB_DIALMINOR_DIALS_SPEED, BrPhoneBook.Def.PB_NAME_STD)
            },
            {
                BrPhoneBookType.OneTouch,
                new BrPhoneBook(BrPhoneBook.Def.PB_DIALMAJOR_DIALS, BrPhoneBook.Def.PB_DIALMINOR_DIALS_ONETOUCH, BrPhoneBook.Def.PB_NAME_STD)
            },
            {
                BrPhoneBookType.Group,
                new BrPhoneBook(BrPhoneBook.Def.PB_DIALMAJOR_GROUPS, null, BrPhoneBook.Def.PB_NAME_STD)
            }
        };

        /// <summary>
        /// Values used in the table above; isGroup compares a book's sub-URL against the groups
        /// value.
        /// </summary>
        private static class Def
        {
            internal static string PB_DIALMAJOR_DIALS = "dials";

            internal static string PB_DIALMAJOR_GROUPS = "groups";

            internal static string PB_DIALMINOR_DIALS_SPEED = "speed";

            internal static string PB_DIALMINOR_DIALS_ONETOUCH = "onetouch";

            internal static string PB_NAME_STD = "standard";
        }
    }
}
