/*
 * MahApps MetroWindow dialog that builds its XAML, turns off the content transition animation once
 * loaded, and logs a TraceOut event from its Loaded handler.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class ScanDetailSettingDialogView : MetroWindow
    {
        public ScanDetailSettingDialogView()
        {
            this.InitializeComponent();
            // Runs on every Loaded; if no MetroContentControl is found, FirstOrDefault yields null
            // and nothing changes.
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
