/*
 * MetroWindow dialog that builds its XAML and, once loaded, turns off transitions on its first
 * MetroContentControl descendant; its Loaded handler writes a TraceOut entry to LogOutput.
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
    /// ScanToSharePointDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanToSharePointDialogView : MetroWindow
    {
        public ScanToSharePointDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                var content = this.Descendants<MetroContentControl>().FirstOrDefault();
                // The null check covers a window whose tree holds no MetroContentControl; the
                // lambda then does nothing.
                if (content != null)
                {
                    content.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// WPF does not wait for this async void handler.
        /// </summary>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceOut, "TraceView");
        }
    }
}
