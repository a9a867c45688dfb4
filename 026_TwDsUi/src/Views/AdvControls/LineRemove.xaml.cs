using System.Windows;
using System.Windows.Controls;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// LineRemove.xaml の相互作用ロジック
    /// </summary>
    public partial class LineRemove : UserControl
    {
        /// <summary>
        /// Loads the markup; the three radio buttons carry no code-behind logic.
        /// </summary>
        public LineRemove()
        {
            InitializeComponent();
        }
    }
}
