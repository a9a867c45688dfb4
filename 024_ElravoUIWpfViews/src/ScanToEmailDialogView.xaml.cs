/*
 * MetroWindow dialog code-behind: XAML setup, a Loaded lambda disabling content transitions, and a
 * TraceOut log write on load.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class ScanToEmailDialogView : MetroWindow
    {
        public ScanToEmailDialogView()
        {
            this.InitializeComponent();
            // Subscribed in the constructor after InitializeComponent, so it is attached before
            // the window is first shown and loaded.
            this.Loaded += (s, e) =>
            {
                var content = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (content != null)
                {
                    content.TransitionsEnabled = false;
                }
            };
        }

        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceOut, "TraceView");
        }
    }
}
