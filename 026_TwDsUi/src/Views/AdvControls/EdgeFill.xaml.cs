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
        /// Loads the markup; the two radio buttons carry no code-behind logic.
        /// </summary>
        public EdgeFill()
        {
            InitializeComponent();
        }
    }
}
