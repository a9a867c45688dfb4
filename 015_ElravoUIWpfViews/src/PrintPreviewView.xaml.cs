namespace Elravo.UI.Wpf.Views
{
    using MvvmCross.Wpf.Views;
    using Elravo.Common.Log;
    using System.Windows;

    /// <summary>
    /// 印刷プレビュービュー。
    /// </summary>
    public partial class PrintPreviewView : MvxWpfView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public PrintPreviewView() => this.InitializeComponent();

        /// <summary>
        /// 印刷プレビュー初期表示時の処理。
        /// </summary>
        /// <param name="sender">実行されたイベントハンドルを実行したオブジェクト</param>
        /// <param name="e">イベント発行時の引数</param>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e) => await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
