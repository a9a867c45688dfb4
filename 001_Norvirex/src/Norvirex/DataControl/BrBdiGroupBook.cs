/*
 * Group phone book model: it reuses all shared phone book fields and JSON entries and only fixes
 * its kind to Group.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    #region BrBdiGroupBook Class

    /// <summary>
    /// BdiGroupBookクラス.
    /// ドキュメントが無いので、型名・名前等はBA.SystemとGeneral.BookPhoneBookの差のみ参照.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public class BrBdiGroupBook : BrBdiPhoneBook, IBrGroupPhoneBookCaps {

        public override BrPhoneBookType getPhoneBookType() {
            return BrPhoneBookType.Group;
        }

        public override BrJsonObject toJsonObject() {
            BrJsonObject json = base.toJsonObject();
            // The base returns null for an empty object, so a new one is created here and the
            // phone book type can still be added.
            json = (json != null) ? json : new BrJsonObject(); // doubleCheckの可読性.

            BrPhoneBookType phoneBook = getPhoneBookType();
            json.put (
                 jsonKey(typeof(BrPhoneBookType))
                ,BrPhoneBookType.UNKNOWN.Equals(phoneBook) ? null : phoneBook.ToString()
            );
            return (json.Length > 0) ? json : null;
        }
    }

    #endregion

}
