/*
 * Code-behind for a MahApps confirmation dialog window. On Loaded the constructor's handler
 * disables transitions on the first MetroContentControl found. A second async handler writes an
 * Information trace entry via the shared LogOutput instance.
 */
using MahApps.Metro.Controls;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ConfirmNonSeparationModeDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class ConfirmNonSeparationModeDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfirmNonSeparationModeDialogView()
        {
            InitializeComponent();

            // The template's content control is reachable only after Loaded; a missing one yields
            // null from FirstOrDefault and leaves the window unchanged.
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
        /// Logs an Information event tagged "TraceView" with 1; the caller does not await
        /// completion.
        /// </summary>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
        }
    }
}
