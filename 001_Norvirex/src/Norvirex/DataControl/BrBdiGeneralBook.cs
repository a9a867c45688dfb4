/*
 * General phone book model that adds a type attribute and three more capability lookups to the
 * shared phone book base. Its phone book kind is derived from the name and type pair. The static
 * finders filter a list by name and optional type through BrGeneralBookChecker. The ContactIndex,
 * PhoneNumber and EmailAddress getters each look up one ParameterDef by name and return that same
 * object through a capability interface, or the caller's default. toJsonObject extends the base
 * JSON with the kind, the type text and these three capabilities.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Norvirex.DataControl {
    #region BrBdiGeneralBook Class

    /// <summary>
    /// BdiGeneralBookクラス.
    /// ドキュメントが無いので、型名・名前等はBA.SystemとGeneral.BookPhoneBookの差のみ参照.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public class BrBdiGeneralBook : BrBdiPhoneBook, IBrNameBdiType<String>, IBrGeneralPhoneBookCaps {

        /// <summary>
        /// type属性.
        /// </summary>
        [XmlAttribute("type", Namespace = BrXmlBase.BR_BDI, Form = XmlSchemaForm.Qualified)]
        public string bdiType { get; set; }

        public override BrPhoneBookType getPhoneBookType() {
            return BrPhoneBook.valueOf(name, bdiType);
        }

        /// <summary>
        /// A missing type attribute reads as an empty string, so callers and the JSON never see
        /// null here.
        /// </summary>
        public string getType() {
            return (bdiType != null) ? bdiType : "";
        }

        public string getBdiType() {
            return getType();
        }

        /// <summary>
        /// A null list or name gives null rather than an empty list; a null type is passed on to
        /// the checker unchanged.
        /// </summary>
        internal static List<BrBdiGeneralBook> findAll(List<BrBdiGeneralBook> list, string name, string type) {
            if ((list == null) || (name == null)) {
                return null;
            }
            return BrUtility.findAll(list, new BrGeneralBookChecker<BrBdiGeneralBook>(name, type));
        }

        /// <summary>
        /// Returns the first match in list order, or null when the inputs are null or nothing
        /// matches.
        /// </summary>
        internal static BrBdiGeneralBook findFirstOfByType(List<BrBdiGeneralBook> list, string name, string type) {
            if ((name == null) || (list == null)) {
                return null;
            }
            List<BrBdiGeneralBook> findList = findAll(list, name, type);
            if ((findList == null) || (findList.Count == 0)) {
                return null;
            }
            return findList[0];
        }

        public IBrScaleCaps getContactIndex(IBrScaleCaps defaultValue) {
            BrPsfParameterDef first = BrPsfParameterDef.findFirstOf(
                psfParameterDefList,
                BrPsfParameterDefName.ContactIndex
            );
            if (first == null) {
                return defaultValue;
            }
            // The ParameterDef itself is returned through the interface, so changes made through
            // it affect this book.
            IBrScaleCaps referenceNotCopy = first;
            return referenceNotCopy;
        }

        public IBrPhoneNumberCaps getPhoneNumberCaps(IBrPhoneNumberCaps defaultValue) {
            BrPsfParameterDef first = BrPsfParameterDef.findFirstOf(
                psfParameterDefList,
                BrPsfParameterDefName.PhoneNumber
            );
            if (first == null) {
                return defaultValue;
            }
            IBrPhoneNumberCaps referenceNotCopy = first;
            return referenceNotCopy;
        }

        public IBrScaleCaps getEmailAddressCaps(IBrScaleCaps defaultValue) {
            BrPsfParameterDef first = BrPsfParameterDef.findFirstOf(
                psfParameterDefList,
                BrPsfParameterDefName.EmailAddress
            );
            if (first == null) {
                return defaultValue;
            }
            IBrScaleCaps referenceNotCopy = first;
            return referenceNotCopy;
        }

        public override BrJsonObject toJsonObject() {
            // The keys below are added to the object built by the base class; for example, the
            // contact index capability is stored under ContactIndex::IBrScaleCaps.
            BrJsonObject json = base.toJsonObject();

            BrPhoneBookType phoneBook = getPhoneBookType();
            json.put (
                 jsonKey(typeof(BrPhoneBookType))
                ,BrPhoneBookType.UNKNOWN.Equals(phoneBook) ? null : phoneBook.ToString()
            );
            json.put(
                jsonKey("Type")
                ,getType()
            );

            json.put(
                 jsonKey("ContactIndex", typeof(IBrScaleCaps))
                ,BrUtility.safeToJsonObject(getContactIndex(null))
            );

            json.put(
                 jsonKey(typeof(IBrPhoneNumberCaps))
                ,BrUtility.safeToJsonObject(getPhoneNumberCaps(null))
            );

            json.put(
                 jsonKey("EmailAddress", typeof(IBrScaleCaps))
                ,BrUtility.safeToJsonObject(getEmailAddressCaps(null))
            );
            return (json.Length > 0) ? json : null;
        }

    }

    #endregion

}
