/*
 * Window bound through its DataContext to a SelectDeviceViewModel: on load it disables content
 * transitions and logs TraceOut; on closing it logs TraceIn and stops the view model's search.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    public partial class SelectDeviceView : MetroWindow
    {
        public SelectDeviceView()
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

        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceOut, "TraceView");
        }

        /// <summary>
        /// Nothing awaits this async void handler, so StopSearch runs after the log write finishes;
        /// it is skipped when DataContext is null or not a SelectDeviceViewModel.
        /// </summary>
        private async void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceIn, "TraceView");
            (this.DataContext as SelectDeviceViewModel)?.StopSearch();
        }
    }
}
