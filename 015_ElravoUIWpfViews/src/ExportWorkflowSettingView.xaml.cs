/*
 * Code-behind for a MahApps settings window. The constructor builds the XAML content and, on
 * Loaded, disables transitions on the first MetroContentControl found. A separate async handler
 * writes an Information trace entry through the shared LogOutput instance.
 */
using MahApps.Metro.Controls;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ExportWorkflowSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class ExportWorkflowSettingView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExportWorkflowSettingView()
        {
            InitializeComponent();

            // The lookup waits for Loaded so template parts exist; FirstOrDefault returns null
            // when none do, and the check skips the change.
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
        /// Writes Information with "TraceView" and 1; the caller continues without awaiting the
        /// write.
        /// </summary>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
        }
    }
}
