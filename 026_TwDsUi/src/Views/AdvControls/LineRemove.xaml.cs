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
        /// Loads the markup; the controls are bound to LineRemoveVM.
        /// </summary>
        public LineRemove()
        {
            InitializeComponent();
        }
    }
}
