/*
 * Code-behind for a WPF user control that only loads its markup, with no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// EdgeEmphasis.xaml の相互作用ロジック
    /// </summary>
    public partial class EdgeEmphasis : UserControl
    {
        public EdgeEmphasis()
        {
            InitializeComponent();
        }
    }
}
