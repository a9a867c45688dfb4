using System.Windows;
using System.Windows.Controls;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// JPEGCompression.xaml の相互作用ロジック
    /// </summary>
    public partial class JPEGCompression : UserControl
    {
        /// <summary>
        /// Loads the markup; the page's view model reads the stored quality when shown.
        /// </summary>
        public JPEGCompression()
        {
            InitializeComponent();
            Loaded += (s, e) => ((ViewModels.AdvControlsVM.JPEGCompressionVM)DataContext).Initialize();
        }
    }
}
