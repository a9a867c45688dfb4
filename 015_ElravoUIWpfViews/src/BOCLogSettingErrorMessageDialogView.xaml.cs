/*
 * Code-behind for a MahApps error-message dialog window. After building the XAML content, the
 * constructor attaches a Loaded handler that disables transition animation on the first
 * MetroContentControl found in the window.
 */
using MahApps.Metro.Controls;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// BOCLogSettingErrorMessageDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class BOCLogSettingErrorMessageDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BOCLogSettingErrorMessageDialogView()
        {
            InitializeComponent();

            // The lookup waits for Loaded because template parts are not yet in the visual tree
            // during construction; a null result simply leaves transitions untouched.
            Loaded += (s, e) =>
            {
                MetroContentControl metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }
    }
}
