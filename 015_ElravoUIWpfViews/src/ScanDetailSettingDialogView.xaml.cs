/*
 * Code-behind for the scan detail settings dialog window: after loading, it turns off content
 * transitions on the first MetroContentControl found, and its load handler logs a trace start.
 */
using Elravo.UI.Wpf.Views.Helper;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views
{
#pragma warning disable 1591

    /// <summary>
    /// スキャン詳細設定ダイアログ 表示クラス
    /// </summary>
    public partial class ScanDetailSettingDialogView : MetroWindow
    {
        public ScanDetailSettingDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Done at Loaded, once the window content exists; if no MetroContentControl is
                // found, the window is left unchanged.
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
