/*
 * Settings page code-behind that hides the tray image for right-to-left cultures and fills the
 * licence text box from resource strings when the box loads.
 */
using System.Windows;
using System.Windows.Controls;
using MessageLibrary.Properties;

namespace SoftwareUpdateNotificationSetting.Views.UserControls
{
    /// <summary>
    /// SettingsUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingsUserControl : UserControl
    {
        public SettingsUserControl()
        {
            InitializeComponent();

            if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)//アラビア語
                tasktrayImage.Visibility = Visibility.Collapsed;
        }

        private void EulaTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            // The lines are joined with CRLF, with a blank line after the second, and the text is
            // rebuilt each time the box raises Loaded.
            EulaTextBox.Text = MessageLibrary.Properties.Resources.EL1 + "\r\n" 
                + MessageLibrary.Properties.Resources.EL2 + "\r\n\r\n" 
                + MessageLibrary.Properties.Resources.EL3 + "\r\n" 
                + MessageLibrary.Properties.Resources.EL4 + "\r\n"
                + MessageLibrary.Properties.Resources.EL5 + "\r\n"
                + MessageLibrary.Properties.Resources.EL6 + "\r\n"
                + MessageLibrary.Properties.Resources.EL8 + "\r\n";
        }
    }
}
