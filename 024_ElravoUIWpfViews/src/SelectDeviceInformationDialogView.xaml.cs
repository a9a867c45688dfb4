/*
 * Code-behind for a MetroWindow dialog: it disables content transitions on load and logs a
 * TraceOut event through LogOutput.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class SelectDeviceInformationDialogView : MetroWindow
    {
        public SelectDeviceInformationDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Takes the first MetroContentControl the Descendants helper yields below the
                // window; null means none.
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
