/*
 * Version dialog window code-behind: a constructor lambda disables MetroContentControl transitions
 * once loaded, and MetroWindow_Loaded awaits the LogOutput write.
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
    /// VersionDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class VersionDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VersionDialogView()
        {
            this.InitializeComponent();
            // Attached after InitializeComponent; if the window has no MetroContentControl below
            // it, the lookup yields null and nothing changes.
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
            // Exceptions from this async void handler are not seen by the Loaded raiser and
            // surface on the dispatcher.
            await LogOutput.GetInstance().WriteAsync();
        }
    }
}
