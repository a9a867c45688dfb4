/*
 * Code-behind for the user app launch settings dialog: on load it first disables transitions on
 * the first MetroContentControl below it, then awaits a TraceView log write.
 */
namespace Elravo.UI.Wpf.Views
{
    using Elravo.Common.Log;
    using Elravo.UI.Wpf.Views.Helper;
    using System.Linq;

    /// <summary>
    /// ユーザーアプリ起動設定ダイアログ。
    /// </summary>
    public partial class OpenAppCommandLineSettingDialogView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public OpenAppCommandLineSettingDialogView()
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

                // An exception from this write leaves the async lambda on the dispatcher, after
                // the transition change has already been applied.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
            };
        }
    }
}
