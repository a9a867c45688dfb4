/*
 * UserControl code-behind that does nothing beyond building its XAML-defined content.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
    /// <summary>
    /// OpenApplicationActionPartsView.xaml の相互作用ロジック
    /// </summary>
    public partial class OpenApplicationActionPartsView : UserControl
    {
        /// <summary>
        /// constructor
        /// </summary>
        public OpenApplicationActionPartsView()
        {
            // Creates the elements declared in XAML.
            this.InitializeComponent();
        }
    }
}
