/*
 * Code-behind for the device information selection dialog: after loading, it turns off transitions
 * on the first MetroContentControl found, and a load handler logs a trace start.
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
    /// デバイス情報選択ダイアログ 表示クラス
    /// </summary>
    public partial class SelectDeviceInformationDialogView : MetroWindow
    {
        public SelectDeviceInformationDialogView()
        {
            this.InitializeComponent();
            this.Loaded += (s, e) =>
            {
                // Searched at Loaded so the content is in place; with no MetroContentControl
                // found, transitions stay as set.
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
