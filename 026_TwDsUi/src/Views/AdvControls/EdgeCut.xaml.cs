/*
 * Code-behind for a WPF user control that only loads its markup, with no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// EdgeCut.xaml の相互作用ロジック
    /// </summary>
    public partial class EdgeCut : UserControl
    {
        public EdgeCut()
        {
            InitializeComponent();
        }
    }
}
