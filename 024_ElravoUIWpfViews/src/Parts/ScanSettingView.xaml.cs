/*
 * A scan settings user control whose constructor only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// ScanSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanSettingView : UserControl
    {
        public ScanSettingView()
        {
            InitializeComponent();
        }
    }
}
