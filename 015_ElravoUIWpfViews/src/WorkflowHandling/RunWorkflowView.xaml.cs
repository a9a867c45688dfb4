/*
 * MvvmCross view code-behind that builds its XAML content and awaits WriteAsync on the LogOutput
 * instance from its Loaded handler.
 */
using System.Windows;
using MahApps.Metro.Controls;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Resources;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
    /// <summary>
    /// RunWorkflowView.xaml の相互作用ロジック
    /// </summary>
    public partial class RunWorkflowView : MvxWpfView
    {
        /// <summary>
        ///  constructor
        /// </summary>
        public RunWorkflowView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///  初期化処理。
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            // Returns to the Loaded raiser at the first incomplete await, so the view does not
            // wait for the log write.
            await LogOutput.GetInstance()
                .WriteAsync();
        }
    }
}
