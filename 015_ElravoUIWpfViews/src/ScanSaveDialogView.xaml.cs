/*
 * Code-behind for the scan save dialog window: after load, transitions on its first
 * MetroContentControl are switched off, and the load handler records a trace start in the log.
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
    /// スキャン保存ダイアログ 表示クラス
    /// </summary>
    public partial class ScanSaveDialogView : MetroWindow
    {
        public ScanSaveDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Looked up at Loaded, when the content exists; a null result means nothing is
                // changed.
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
