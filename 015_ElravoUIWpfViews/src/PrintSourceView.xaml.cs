/*
 * Code-behind for the print source selection screen: once loaded it disables transitions on the
 * first MetroContentControl the Descendants helper returns, and an async load handler records a
 * TraceView event.
 */
namespace Elravo.UI.Wpf.Views
{
    using Elravo.Common.Log;
    using Elravo.UI.Wpf.Views.Helper;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// 印刷ソース選択画面ビュー。
    /// </summary>
    public partial class PrintSourceView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public PrintSourceView()
        {
            this.InitializeComponent();
            // Template-generated parts such as MetroContentControl may not exist yet in the
            // constructor, so the search waits for Loaded.
            this.Loaded += (s, e) =>
            {
                // トップダイアログの移動のトランジションを無効化する
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (!(metroContentControl is null))
                {
                    // Only the first match is changed; any further MetroContentControl keeps its
                    // transitions.
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// 印刷ソース選択画面読込時の処理。
        /// </summary>
        /// <param name="sender">実行されたイベントハンドルを実行したオブジェクト</param>
        /// <param name="e">イベント発行時の引数</param>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e) => await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
