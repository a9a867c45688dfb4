/*
 * Code-behind for an MvvmCross WPF view; its Loaded-style handler writes an Information trace
 * entry through LogOutput.
 */
using System.Windows;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// InformationView.xaml の相互作用ロジック
    /// </summary>
    public partial class InformationView : MvxWpfView
    {
        /// <summary>
        /// 初期値を設定するコンストラクタ
        /// </summary>
        public InformationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Async void: the log write does not delay the view's loading.
        /// </summary>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
        }
    }
}
