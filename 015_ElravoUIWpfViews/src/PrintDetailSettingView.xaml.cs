/*
 * Code-behind for the print detail settings view: its constructor hooks Loaded to switch off
 * transitions of the first MetroContentControl in the tree, and MetroWindow_Loaded writes a
 * TraceView log event.
 */
namespace Elravo.UI.Wpf.Views
{
    using Elravo.Common.Log;
    using Elravo.UI.Wpf.Views.Helper;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// プリント詳細設定ビュー。
    /// </summary>
    public partial class PrintDetailSettingView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public PrintDetailSettingView()
        {
            this.InitializeComponent();
            // Deferring the search to Loaded lets it reach template-generated parts that may not
            // exist yet in the constructor.
            this.Loaded += (s, e) =>
            {
                // トップダイアログの移動のトランジションを無効化する
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                // With no matching descendant the search returns null and the view keeps its
                // default transitions.
                if (!(metroContentControl is null))
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// プリント詳細設定読込時の処理。
        /// </summary>
        /// <param name="sender">実行されたイベントハンドルを実行したオブジェクト</param>
        /// <param name="e">イベント発行時の引数</param>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e) => await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
