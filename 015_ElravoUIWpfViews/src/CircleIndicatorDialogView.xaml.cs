/*
 * Code-behind for a plain WPF window, not a MahApps one, so no transition handling applies. Its
 * Loaded-style handler writes an Information trace entry through LogOutput.
 */
using System.Windows;
using Elravo.UI.Wpf.Views.Helper;
using Elravo.Common.Log;
namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// CircleIndicatorDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class CircleIndicatorDialogView : Window
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CircleIndicatorDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Logs Information with "TraceView" and 1, without blocking the caller.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
        }
    }
}
