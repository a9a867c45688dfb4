using System.Windows;
using System.Windows.Controls;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// Nin1.xaml の相互作用ロジック
    /// </summary>
    public partial class Nin1 : UserControl
    {
        /// <summary>
        /// Loads the markup; the check box carries no code-behind logic.
        /// </summary>
        public Nin1()
        {
            InitializeComponent();
        }
    }
}
