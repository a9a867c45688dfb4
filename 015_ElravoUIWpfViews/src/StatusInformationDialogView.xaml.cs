/*
 * Dialog window code-behind whose single Loaded lambda turns off MetroContentControl transitions,
 * then awaits WriteAsync on the LogOutput instance.
 */
using System.Linq;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// StatusInformationDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class StatusInformationDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusInformationDialogView()
        {
            this.InitializeComponent();
            Loaded += async (s, e) =>
            {
                var metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (metroContentControl != null)
                {
                    // ウィンドウ起動中のトランジションエフェクトは無効化する
                    metroContentControl.TransitionsEnabled = false;
                }

                // The transition switch runs before this await, so it finishes synchronously
                // inside the Loaded event; only the log write goes on after the lambda returns.
                await LogOutput.GetInstance()
                    .WriteAsync();
            };
        }
    }
}
