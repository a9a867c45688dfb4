/*
 * Dialog window code-behind with two load-time steps: a lambda turns off transitions on the first
 * MetroContentControl found below the window, and MetroWindow_Loaded awaits WriteAsync on the
 * instance returned by LogOutput.GetInstance().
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
    /// SelectWorkflowTemplateDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectWorkflowTemplateDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectWorkflowTemplateDialogView()
        {
            this.InitializeComponent();
            // Done at Loaded because the templated MetroContentControl can only be found once the
            // visual tree exists; FirstOrDefault gives null when none is present, and the check
            // skips it.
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
            // Because the handler is async void, the Loaded event does not wait for the write, and
            // an exception from WriteAsync goes to the dispatcher rather than to the raiser.
            await LogOutput.GetInstance()
                .WriteAsync();
        }
    }
}
