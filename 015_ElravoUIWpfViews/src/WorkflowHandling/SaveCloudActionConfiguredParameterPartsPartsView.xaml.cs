/*
 * UserControl code-behind with no logic of its own beyond building the content declared in its
 * XAML.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
    /// <summary>
    /// SaveCloudActionConfiguredParameterPartsPartsView.xaml の相互作用ロジック
    /// </summary>
    public partial class SaveCloudActionConfiguredParameterPartsPartsView : UserControl
    {
        /// <summary>
        /// constructor
        /// </summary>
        public SaveCloudActionConfiguredParameterPartsPartsView()
        {
            // Builds the elements declared in XAML.
            this.InitializeComponent();
        }
    }
}
