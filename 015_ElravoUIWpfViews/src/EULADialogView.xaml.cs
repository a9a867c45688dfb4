/*
 * Code-behind for a MahApps dialog window. After building the XAML content, the constructor
 * attaches a Loaded handler that turns off transition animation on the first MetroContentControl
 * in the window.
 */
using MahApps.Metro.Controls;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows.Controls;
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// EULADialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class EULADialogView : MetroWindow
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EULADialogView()
        {
            InitializeComponent();

            // Deferred to Loaded because template parts are absent during construction; when none
            // is found, the null check skips the change.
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
