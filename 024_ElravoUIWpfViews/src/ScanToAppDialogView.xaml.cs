/*
 * Code-behind for a MetroWindow dialog: it builds the XAML content, disables MahApps content
 * transitions on the first descendant MetroContentControl after load, and logs a TraceOut event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Elravo.Common.Log;
using MahApps.Metro.Controls;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ScanToAppDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanToAppDialogView : MetroWindow
    {
        public ScanToAppDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var content = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (content != null)
                {
                    // With transitions off, the content appears without MahApps' entrance
                    // animation.
                    content.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// Writes the trace entry asynchronously; the window does not wait for it.
        /// </summary>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceOut, "TraceView");
        }
    }
}
