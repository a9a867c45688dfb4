using MvvmCross.Wpf.Views;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
#pragma warning disable 1591

    /// <summary>
    /// スキャン前画面 表示クラス
    /// </summary>
    public partial class ScanBeforeView : MvxWpfView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScanBeforeView()
        {
            // Loads the XAML for the before-scan screen. Named elements stay null until this call
            // returns, so nothing may touch them earlier.
            this.InitializeComponent();
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント パラメータ</param>
        private async void MvxWpfView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // トレースログ開始
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceStart, "TraceView", 1u);
        }
    }
#pragma warning restore 1591
}
