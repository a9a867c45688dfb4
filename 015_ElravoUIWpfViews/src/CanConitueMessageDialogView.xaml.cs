/*
 * Code-behind for the CanContiueMessageDialogView MahApps dialog window. The constructor builds
 * the XAML content and, on Loaded, turns off transitions on the first MetroContentControl found.
 * An async handler writes an Information trace entry through the shared LogOutput instance.
 */
using MahApps.Metro.Controls;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// CanConitueMessageDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class CanContiueMessageDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CanContiueMessageDialogView()
        {
            InitializeComponent();

            // Waits for Loaded so the templated visual tree exists; when no MetroContentControl is
            // found, FirstOrDefault returns null and nothing changes.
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
        /// Async void: the write proceeds in the background and its caller continues without
        /// awaiting it.
        /// </summary>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
        }
    }
}
