/*
 * Code-behind for a MahApps license dialog window. The constructor builds the XAML content and, on
 * Loaded, turns off transitions on the first MetroContentControl found. An async handler writes an
 * Information trace entry through the shared LogOutput instance.
 */
using MahApps.Metro.Controls;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// LicenseDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class LicenseDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LicenseDialogView()
        {
            InitializeComponent();

            // Runs on Loaded because the templated visual tree is incomplete earlier; a null
            // lookup leaves transitions on.
            Loaded += (s, e) =>
            {
                MetroContentControl metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// Logs an Information event tagged "TraceView" with value 1, without the caller waiting.
        /// </summary>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
        }
    }
}
