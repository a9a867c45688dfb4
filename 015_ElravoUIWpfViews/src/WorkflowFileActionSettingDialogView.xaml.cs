/*
 * Dialog window code-behind for workflow file action settings: once loaded it disables
 * MetroContentControl transitions, and MetroWindow_Loaded awaits WriteAsync on the LogOutput
 * instance.
 */
using System.Linq;
using System.Windows;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Resources;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// WorkflowFileActionSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class WorkflowFileActionSettingDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkflowFileActionSettingDialogView()
        {
            this.InitializeComponent();
            // The lookup waits for Loaded so that the window's template content exists; with no
            // MetroContentControl present, nothing is changed.
            Loaded += (s, e) =>
            {
                var metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (metroContentControl != null)
                {
                    // ウィンドウ起動中のトランジションエフェクトは無効化する
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }

        /// <summary>
        /// ウィンドウロード時の処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // As an async void handler, this returns at the first incomplete await and the caller
            // does not observe the write or its errors.
            await LogOutput.GetInstance()
                .WriteAsync();
        }
    }
}
