/*
 * Code-behind for a MahApps notification dialog window. On Loaded, transition animation is
 * disabled on the first MetroContentControl found, so content appears without animating in.
 */
using MahApps.Metro.Controls;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// EULANotificationDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class EULANotificationDialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EULANotificationDialogView()
        {
            InitializeComponent();

            // Runs after the visual tree is built; a null lookup result leaves everything as is.
            Loaded += (s, e) =>
            {
                MetroContentControl metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }
    }
}
