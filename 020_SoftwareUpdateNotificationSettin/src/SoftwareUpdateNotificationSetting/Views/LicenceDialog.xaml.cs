/*
 * Modal licence dialog that mirrors its layout for right-to-left cultures but keeps the licence
 * text itself left-to-right.
 */
using System.Windows;
using System.Windows.Controls;

namespace SoftwareUpdateNotificationSetting.Views
{
    /// <summary>
    /// LicenceDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class LicenceDialog : Window
    {
        public LicenceDialog()
        {
            if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)//アラビア語
                this.FlowDirection = FlowDirection.RightToLeft;

            InitializeComponent();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void licenceText_Loaded(object sender, RoutedEventArgs e)
        {
            // A local value here overrides the right-to-left direction the text box would
            // otherwise inherit from the window.
            licenceText.FlowDirection = FlowDirection.LeftToRight;
        }
    }
}
