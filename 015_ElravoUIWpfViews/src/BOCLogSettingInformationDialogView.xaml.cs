/*
 * Code-behind for a MahApps information dialog window. A single async Loaded handler first
 * disables transition animation on the first MetroContentControl found, then writes an Information
 * trace entry through the shared LogOutput instance.
 */
using MahApps.Metro.Controls;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;
using Elravo.Common.Log;
using System.Windows;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// BOCLogSettingInformationDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class BOCLogSettingInformationDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BOCLogSettingInformationDialogView()
        {
            InitializeComponent();

            // The transition change runs before the await, so the content is already static when
            // the log write begins, whatever the write's outcome.
            Loaded += async (s, e) =>
            {
                MetroContentControl metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }

                // Logs an Information event tagged "TraceView" with the value 1.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Information, "TraceView", 1);
            };
        }
    }
}
