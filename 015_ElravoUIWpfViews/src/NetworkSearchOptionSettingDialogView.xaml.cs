/*
 * Code-behind for the network search option dialog; after loading, it disables transitions on the
 * first MetroContentControl found below it.
 */
namespace Elravo.UI.Wpf.Views
{
    using Elravo.UI.Wpf.Views.Helper;
    using System.Linq;

    /// <summary>
    /// ネットワーク検索オプション設定ダイアログ。
    /// </summary>
    public partial class NetworkSearchOptionSettingDialogView
    {
        /// <summary>
        /// コンストラクター。
        /// </summary>
        public NetworkSearchOptionSettingDialogView()
        {
            this.InitializeComponent();
            // Loaded may fire again if the view re-enters the tree; setting the flag again is
            // harmless.
            this.Loaded += (s, e) =>
            {
                // トップダイアログの移動のトランジションを無効化する
                var metroContentControl = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                if (!(metroContentControl is null))
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }
    }
}
