using System.Windows;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;
namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
    /// <summary>
    /// EditWorkflow2View.xaml の相互作用ロジック
    /// </summary>
    public partial class EditWorkflow2View : MvxWpfView
    {
        /// <summary>
        ///  constructor
        /// </summary>
        public EditWorkflow2View()
        {
            // Only builds the XAML. Its one other step is the log write on Loaded.
            this.InitializeComponent();
        }

        /// <summary>
        ///  初期化処理。
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            // This is async void, so the view does not wait for this write to finish.
            await LogOutput.GetInstance()
                .WriteAsync();
        }
    }
}
