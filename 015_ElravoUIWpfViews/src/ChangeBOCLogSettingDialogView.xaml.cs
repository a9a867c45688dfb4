/*
 * Code-behind for a MahApps dialog window. One async Loaded handler disables transition animation
 * on the first MetroContentControl, then writes an Information trace entry through the shared
 * LogOutput instance.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ChangeBOCLogSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class ChangeBOCLogSettingDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChangeBOCLogSettingDialogView()
        {
            InitializeComponent();

            // Runs on Loaded so the visual tree holds the template's MetroContentControl; a null
            // lookup result skips the change.
            Loaded += async (s, e) =>
            {
                MetroContentControl metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }

                // Executes only after the transition setting, so logging never delays the visual
                // change.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
            };
        }
    }
}
