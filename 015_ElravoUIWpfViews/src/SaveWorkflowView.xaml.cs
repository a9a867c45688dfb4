/*
 * Code-behind for the user app save view: when the name text box loads it takes keyboard focus
 * with its text selected, and the view's load handler writes a TraceView log event.
 */
namespace Elravo.UI.Wpf.Views
{
    using MvvmCross.Wpf.Views;
    using Elravo.Common.Log;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// ユーザーアプリ保存ビュー。
    /// </summary>
    public partial class SaveWorkflowView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public SaveWorkflowView() => this.InitializeComponent();

        /// <summary>
        /// ユーザーアプリ名のテキストボックスの初期表示時の処理。
        /// </summary>
        /// <param name="sender">実行されたイベントハンドルを実行したオブジェクト</param>
        /// <param name="e">イベント発行時の引数</param>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            // The type pattern makes the handler do nothing for a sender that is not a TextBox,
            // instead of throwing.
            if (sender is TextBox textBox)
            {
                textBox.Focus();
                // Selecting all after focusing means the first keystroke replaces the existing
                // name rather than appending to it.
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// ユーザーアプリ保存ビュー初期表示時の処理。
        /// </summary>
        /// <param name="sender">実行されたイベントハンドルを実行したオブジェクト</param>
        /// <param name="e">イベント発行時の引数</param>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e) => await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
