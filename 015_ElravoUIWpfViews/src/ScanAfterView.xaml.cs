using MvvmCross.Wpf.Views;
using Elravo.Common.Log;
using SW = System.Windows;

namespace Elravo.UI.Wpf.Views
{
#pragma warning disable 1591

    /// <summary>
    /// スキャン後画面 表示クラス
    /// </summary>
    public partial class ScanAfterView : MvxWpfView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScanAfterView()
        {
            // Builds the view from its XAML; this must run before any named element is used. The
            // view holds no logic beyond the trace log.
            this.InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント パラメータ</param>
        private async void MvxWpfView_Loaded(object sender, SW.RoutedEventArgs e)
        {
            // トレースログ開始
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceStart, "TraceView", 1u);
        }
    }
#pragma warning restore 1591
}
