/*
 * MetroWindow dialog whose constructor builds the XAML and subscribes a Loaded lambda, plus a
 * handler that logs a TraceOut event.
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
    public partial class ScanSaveDialogView : MetroWindow
    {
        public ScanSaveDialogView()
        {
            this.InitializeComponent();
            // Searched at Loaded because the window's template children do not exist yet in the
            // constructor; repeating this on a later Loaded is harmless.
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
