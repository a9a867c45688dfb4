/*
 * Dialog window that, after loading, disables transitions on the first MetroContentControl found
 * beneath it and writes a TraceOut log entry.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class ScanKeySettingDialogView : MetroWindow
    {
        public ScanKeySettingDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var content = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (content != null)
                {
                    content.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// Async void handler; it returns to the window at the await, so the log write finishes
        /// later.
        /// </summary>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceOut, "TraceView");
        }
    }
}
