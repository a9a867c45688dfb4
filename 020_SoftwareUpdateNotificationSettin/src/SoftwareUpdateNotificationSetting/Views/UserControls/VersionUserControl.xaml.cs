/*
 * Version page code-behind whose licence button opens the licence dialog modally.
 */
using System.Windows;
using System.Windows.Controls;

namespace SoftwareUpdateNotificationSetting.Views.UserControls
{
    /// <summary>
    /// VersionUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class VersionUserControl : System.Windows.Controls.UserControl
    {
        public VersionUserControl()
        {
            InitializeComponent();
        }

        private void LicenseButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting Owner to the hosting window keeps the dialog above that window while
            // ShowDialog blocks.
            var licenceDialog = new LicenceDialog
            {
                Owner = Window.GetWindow(this)
            };
            licenceDialog.ShowDialog();
        }
    }
}
