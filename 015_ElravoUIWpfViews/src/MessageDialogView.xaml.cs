/*
 * Code-behind for the message dialog: on load it turns off content transitions of the first
 * MetroContentControl in its visual tree, and a separate async handler logs a TraceView event.
 */
namespace Elravo.UI.Wpf.Views
{
    using Elravo.Common.Log;
    using Elravo.UI.Wpf.Views.Helper;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// メッセージダイアログビュー。
    /// </summary>
    public partial class MessageDialogView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public MessageDialogView()
        {
            this.InitializeComponent();
            // This runs on Loaded, not in the constructor, because template-built controls are
            // only reachable once the tree has loaded.
            this.Loaded += (s, e) =>
            {
                // トップダイアログの移動のトランジションを無効化する
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                // FirstOrDefault yields null when no MetroContentControl exists, and then nothing
                // is changed.
                if (!(metroContentControl is null))
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// メッセージダイアログ読込時の処理。
        /// </summary>
        /// <param name="sender">実行されたイベントハンドルを実行したオブジェクト</param>
        /// <param name="e">イベント発行時の引数</param>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e) => await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
