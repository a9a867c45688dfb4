/*
 * Code-behind for the scan key settings dialog: once loaded, it disables transitions on the first
 * MetroContentControl it finds, and a load handler writes a trace-start log entry.
 */
using Elravo.UI.Wpf.Views.Helper;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using System.Linq;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
#pragma warning disable 1591

    /// <summary>
    /// スキャンキー設定ダイアログ 表示クラス
    /// </summary>
    public partial class ScanKeySettingDialogView : MetroWindow
    {
        public ScanKeySettingDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Searched at Loaded because the content is in place by then; no match leaves
                // transitions untouched.
                var content = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (content != null) content.TransitionsEnabled = false;
            };
        }

        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // トレースログ開始
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceStart, "TraceView", 1u);
        }
    }
#pragma warning restore 1591
}
