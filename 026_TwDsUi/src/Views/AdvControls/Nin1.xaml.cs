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
        /// Loads the markup; the page's view model reads its values from the model when shown.
        /// </summary>
        public Nin1()
        {
            InitializeComponent();
            Loaded += (s, e) => ((ViewModels.AdvControlsVM.Nin1VM)DataContext).Initialize();
        }
    }
}
