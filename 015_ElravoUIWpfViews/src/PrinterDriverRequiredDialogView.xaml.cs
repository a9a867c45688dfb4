/*
 * Code-behind for the dialog that reports whether a printer driver is present: after loading, it
 * turns off transitions on the first MetroContentControl below it, and MetroWindow_Loaded awaits a
 * TraceView log write.
 */
namespace Elravo.UI.Wpf.Views
{
    using Elravo.Common.Log;
    using Elravo.UI.Wpf.Views.Helper;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// プリンタードライバー有無ダイアログ。
    /// </summary>
    public partial class PrinterDriverRequiredDialogView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public PrinterDriverRequiredDialogView()
        {
            this.InitializeComponent();
            // The handler is attached right after InitializeComponent and does its search at load
            // time, when templated children can be found.
            this.Loaded += (s, e) =>
            {
                // トップダイアログの移動のトランジションを無効化する
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (!(metroContentControl is null))
                {
                    // Disabling transitions stops the content from animating when the dialog's
                    // content is shown.
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// プリンタードライバー有無ダイアログ読込時の処理。
        /// </summary>
        /// <param name="sender">実行されたイベントハンドルを実行したオブジェクト</param>
        /// <param name="e">イベント発行時の引数</param>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e) => await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
