/*
 * Code-behind of the feature selection page; it only loads XAML.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class FeatureSelect : UserControl
    {
        public FeatureSelect()
        {
            InitializeComponent();
        }
    }
}
