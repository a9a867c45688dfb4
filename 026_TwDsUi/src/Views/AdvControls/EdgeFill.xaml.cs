using System.Windows;
using System.Windows.Controls;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// EdgeFill.xaml の相互作用ロジック
    /// </summary>
    public partial class EdgeFill : UserControl
    {
        /// <summary>
        /// Loads the markup; the controls are bound to EdgeFillVM.
        /// </summary>
        public EdgeFill()
        {
            InitializeComponent();
        }
    }
}
