/*
 * Code-behind for an MvvmCross WPF view whose Loaded-style handler writes an Information trace
 * entry through LogOutput.
 */
using System.Windows;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// DocumentSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class DocumentSelectView : MvxWpfView
    {
        /// <summary>
        /// 初期値設定コンストラクタ
        /// </summary>
        public DocumentSelectView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Async void handler: the write runs without holding up the view's loading.
        /// </summary>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
        }
    }
}
