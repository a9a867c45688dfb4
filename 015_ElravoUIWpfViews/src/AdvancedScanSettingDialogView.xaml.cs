/*
 * Code-behind for a MahApps dialog window with no transition animation. The constructor builds the
 * XAML content, then a Loaded handler turns off transitions on the first MetroContentControl
 * found. A separate async handler writes an Information trace entry through the shared LogOutput
 * instance.
 */
using System.Windows;
using System.Linq;
using MahApps.Metro.Controls;
using Elravo.UI.Wpf.Views.Helper;
using Elravo.Common.Log;
using System.Dynamic;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// AdvancedScanSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class AdvancedScanSettingDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdvancedScanSettingDialogView()
        {
            InitializeComponent();

            // The search runs on Loaded because the window's templated visual tree is complete
            // only then; FirstOrDefault yields null when nothing matches, hence the check.
            Loaded += (s, e) =>
            {
                MetroContentControl metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (metroContentControl != null)
                {
                    // With transitions off, the content appears at once instead of animating in.
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Writes an Information event tagged "TraceView" with 1; being async void, the caller
            // does not wait for the write.
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
        }
    }
}
