/*
 * Implements IBrCapabilities as an empty object: the JSON form is a new BrJsonObject, the
 * phonebook, fax and Serio lookups return null, and each string getter hands back the caller's
 * default unchanged.
 */
namespace Norvirex.DataControl
{
    /// <summary>
    /// Capabilities that report nothing and fall back to default values
    /// </summary>
    public class BrNullCapabilities : IBrCapabilities
    {
        #region IBrCapabilities Members
        public BrJsonObject toJsonObject()
        {
            return new BrJsonObject();
        }
        /// <summary>
        /// The phoneBookType argument is ignored and every type yields null, so results need a null
        /// check before use.
        /// </summary>
        public IBrPhoneBookCaps getPhoneBook(BrPhoneBookType phoneBookType)
        {
            return null;
        }
        public IBrFaxCaps getFax()
        {
            return null;
        }
        public IBrSerioCapabilities getSerioCapabilities()
        {
            return null;
        }
        /// <summary>
        /// Each string getter returns defaultValue as passed, so getModelName("unknown") yields
        /// "unknown" and a null default yields null.
        /// </summary>
        public string getPlatformVersion(string defaultValue)
        {
            return defaultValue;
        }
        public string getModelName(string defaultValue)
        {
            return defaultValue;
        }
        public string getSerialNumber(string defaultValue)
        {
            return defaultValue;
        }
        public string getFirmwareVersion(string defaultValue)
        {
            return defaultValue;
        }
        #endregion
    }
}
