namespace Updater.Wpf.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx. Public, with a public constructor, because the views
    /// read it through x:Static and ResourceService holds an instance for bindings.
    /// </summary>
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public Resources()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Updater.Wpf.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string DL_CANCEL_CONFIRM_MESSAGE_1 => ResourceManager.GetString("DL_CANCEL_CONFIRM_MESSAGE_1", Culture);

        public static string DL_CANCEL_CONFIRM_MESSAGE_2 => ResourceManager.GetString("DL_CANCEL_CONFIRM_MESSAGE_2", Culture);

        public static string DL_CANCEL_FUNCTION => ResourceManager.GetString("DL_CANCEL_FUNCTION", Culture);

        public static string DL_CONNECTION_ERROR_MESSAGE_1 => ResourceManager.GetString("DL_CONNECTION_ERROR_MESSAGE_1", Culture);

        public static string DL_CONNECTION_ERROR_MESSAGE_2 => ResourceManager.GetString("DL_CONNECTION_ERROR_MESSAGE_2", Culture);

        public static string DL_LATER_FUNCTION => ResourceManager.GetString("DL_LATER_FUNCTION", Culture);

        public static string DL_LATER_INFORMATION_DETAIL => ResourceManager.GetString("DL_LATER_INFORMATION_DETAIL", Culture);

        public static string DL_LATER_INFORMATION_LINE_1 => ResourceManager.GetString("DL_LATER_INFORMATION_LINE_1", Culture);

        public static string DL_LATER_INFORMATION_LINE_2 => ResourceManager.GetString("DL_LATER_INFORMATION_LINE_2", Culture);

        public static string DL_LATER_INFORMATION_LINE_3 => ResourceManager.GetString("DL_LATER_INFORMATION_LINE_3", Culture);

        public static string DL_NO_FUNCTION => ResourceManager.GetString("DL_NO_FUNCTION", Culture);

        public static string DL_PROGRESS_TITLE => ResourceManager.GetString("DL_PROGRESS_TITLE", Culture);

        public static string DL_RETRY_FUNCTION => ResourceManager.GetString("DL_RETRY_FUNCTION", Culture);

        public static string DL_SETUP_CONFIRM_MESSAGE => ResourceManager.GetString("DL_SETUP_CONFIRM_MESSAGE", Culture);

        public static string DL_TRANSFER_AMOUNT_BASE_BAR => ResourceManager.GetString("DL_TRANSFER_AMOUNT_BASE_BAR", Culture);

        public static string DL_TRANSFER_AMOUNT_LABEL => ResourceManager.GetString("DL_TRANSFER_AMOUNT_LABEL", Culture);

        public static string DL_TRANSFER_AMOUNT_UNIT => ResourceManager.GetString("DL_TRANSFER_AMOUNT_UNIT", Culture);

        public static string DL_YES_FUNCTION => ResourceManager.GetString("DL_YES_FUNCTION", Culture);
    }
}
