/*
 * MvvmCross view code-behind that only builds its XAML content and, in its Loaded handler, awaits
 * WriteAsync on the LogOutput instance.
 */
using System.Windows;
using MahApps.Metro.Controls;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Resources;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ワークフロー指示書に対応するヘルプボタンを選択できるViewControlクラス
    /// </summary>
    public partial class TopView : MvxWpfView
    {
        /// <summary>
        ///  constructor
        /// </summary>
        public TopView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///  ワークフロー指示書に対応するヘルプボタンを選択できるViewControlの初期化を行います。
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            // An async void handler returns to the Loaded raiser at the first incomplete await, so
            // the view does not wait for the log write.
            await LogOutput.GetInstance()
                .WriteAsync();
        }
    }
}
