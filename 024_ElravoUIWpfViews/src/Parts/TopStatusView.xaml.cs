/*
 * A top status user control whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// TopStatusView.xaml の相互作用ロジック
    /// </summary>
    public partial class TopStatusView : UserControl
    {
        public TopStatusView()
        {
            InitializeComponent();
        }
    }
}
