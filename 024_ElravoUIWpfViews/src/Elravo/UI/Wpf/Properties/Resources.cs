/*
 * Gives typed access to the assembly's string resources through one ResourceManager, created on
 * first use. Each property looks its key up again against Culture, so setting Culture changes
 * every later lookup. A null Culture makes ResourceManager use the current UI culture. A key that
 * is missing from the resources returns null.
 */
using System.Globalization;
using System.Resources;

namespace Elravo.UI.Wpf.Properties
{
    /// <summary>Display strings of the application (Resources.resx).</summary>
    public class Resources
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must match the name of the embedded resources, including the namespace;
        /// otherwise lookups throw MissingManifestResourceException.
        /// </summary>
        public static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("Elravo.UI.Wpf.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Null until set; LocalizeService then falls back to CurrentUICulture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Version numbers are stored as text, so callers must parse the returned string.
        /// </summary>
        public static string APP_EULA_VERSION => ResourceManager.GetString("APP_EULA_VERSION", Culture);

        public static string APP_PRIVACYPOLICY_VERSION => ResourceManager.GetString("APP_PRIVACYPOLICY_VERSION", Culture);

        public static string APP_OK_FUNCTION => ResourceManager.GetString("APP_OK_FUNCTION", Culture);
        public static string APP_AGREE_FUNCTION => ResourceManager.GetString("APP_AGREE_FUNCTION", Culture);
        public static string APP_DISAGREE_FUNCTION => ResourceManager.GetString("APP_DISAGREE_FUNCTION", Culture);
        public static string APP_EULA_TITLE => ResourceManager.GetString("APP_EULA_TITLE", Culture);
        public static string APP_PRIVACYPOLICY_TITLE => ResourceManager.GetString("APP_PRIVACYPOLICY_TITLE", Culture);
        public static string APP_DOCUMENT_VERSION => ResourceManager.GetString("APP_DOCUMENT_VERSION", Culture);

        public static string SCN_DENY_OPEN_OTHER_PROCESS_TITLE => ResourceManager.GetString("SCN_DENY_OPEN_OTHER_PROCESS_TITLE", Culture);

        public static string SCN_DENY_OPEN_OTHER_PROCESS_MESSAGE => ResourceManager.GetString("SCN_DENY_OPEN_OTHER_PROCESS_MESSAGE", Culture);

        public static string SCN_PUSH_SCAN_GENERIC_ERROR_TITLE => ResourceManager.GetString("SCN_PUSH_SCAN_GENERIC_ERROR_TITLE", Culture);

        public static string SCN_PUSH_SCAN_GENERIC_ERROR_MESSAGE => ResourceManager.GetString("SCN_PUSH_SCAN_GENERIC_ERROR_MESSAGE", Culture);

        public static string SCN_PUSH_SCAN_NOTIFY_WAITING_TITLE2 => ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_WAITING_TITLE2", Culture);

        public static string SCN_PUSH_SCAN_COMPLETED_TITLE => ResourceManager.GetString("SCN_PUSH_SCAN_COMPLETED_TITLE", Culture);

        public static string SCN_PUSH_SCAN_DENY_CLOSING_TITLE => ResourceManager.GetString("SCN_PUSH_SCAN_DENY_CLOSING_TITLE", Culture);

        public static string SCN_PUSH_SCAN_DENY_CLOSING_MESSAGE => ResourceManager.GetString("SCN_PUSH_SCAN_DENY_CLOSING_MESSAGE", Culture);
    }
}
