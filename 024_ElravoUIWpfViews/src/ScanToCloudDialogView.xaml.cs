/*
 * Dialog window that sets up its XAML, then at load time stops the MetroContentControl inside it
 * from animating content changes and logs a TraceOut event via LogOutput.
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
    /// ScanToCloudDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanToCloudDialogView : MetroWindow
    {
        public ScanToCloudDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Only the first match is changed; any further MetroContentControl descendants
                // keep their transitions.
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
