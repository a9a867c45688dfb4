/*
 * Workflow guidance dialog code-behind: after loading it turns off MetroContentControl
 * transitions, and its Loaded handler awaits the LogOutput write.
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
    /// WorkflowGuidanceDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class WorkflowGuidanceDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkflowGuidanceDialogView()
        {
            this.InitializeComponent();
            // Run at Loaded rather than in the constructor because the templated control is only
            // found after the visual tree is built; null means nothing is changed.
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
        /// ウィンドウロード時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The Loaded raiser does not wait for this async void handler, so the log write may
            // finish after the window is shown.
            await LogOutput.GetInstance()
                .WriteAsync();
        }
    }
}
