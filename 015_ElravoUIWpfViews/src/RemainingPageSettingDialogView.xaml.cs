/*
 * Code-behind for the remaining page setting dialog: a single async Loaded handler first disables
 * transitions on the first MetroContentControl below it, then awaits a TraceView log write.
 */
namespace Elravo.UI.Wpf.Views
{
    using Elravo.Common.Log;
    using Elravo.UI.Wpf.Views.Helper;
    using System.Linq;

    /// <summary>
    /// 残り設定数ダイアログビュー。
    /// </summary>
    public partial class RemainingPageSettingDialogView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public RemainingPageSettingDialogView()
        {
            this.InitializeComponent();
            this.Loaded += async (s, e) =>
            {
                // トップダイアログの移動のトランジションを無効化する
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (!(metroContentControl is null))
                {
                    metroContentControl.TransitionsEnabled = false;
                }

                // Logging runs after the transition change, so a failed write cannot undo it; its
                // exception goes to the dispatcher.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
            };
        }
    }
}
