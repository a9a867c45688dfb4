using System.Linq;using Norvirex.DataControl;

namespace Norvirex.DataControl
{
    /// <summary>
    /// Phoenix control utility
    /// </summary>
    public static class PhoenixControlUtility
    {
        /// <summary>
        /// Highest Phoenix protocol version this code handles.
        /// </summary>
        public const int SUPPORT_PHOENIX_VERSION = 3;

	    /// <summary>
	    /// Status type codes; the gap before 11 is kept as is.
	    /// </summary>
	    public const int STATUS_TYPE_DEVICEINFO = 1;
	    public const int STATUS_TYPE_REMOTECOPY = 2;
	    public const int STATUS_TYPE_AUTHPUBLIC = 3;
        public const int STATUS_TYPE_MIBSET     = 11;

	    /// <summary>
	    /// Values a status type reports: unsupported, enabled or disabled.
	    /// </summary>
	    public const int STATUS_UNSUPPORTED = 0;
	    public const int STATUS_ENABLED     = 1;
	    public const int STATUS_DISABLED    = 2;

        /// <summary>
        /// Null Capability Instance
        /// </summary>
        public static IBrCapabilities NULL_CAPS = new BrNullCapabilities();

        /// <summary>
        /// Phonebook Mode "strict"
        /// </summary>
        public static string PB_MODE_STRICT = "strict";

        /// <summary>
        /// Phonebook Mode "loose"
        /// </summary>
        public static string PB_MODE_LOOSE = "loose";
    }
}
