/*
 * Code-behind of a wizard page; it only loads its XAML content.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class AdditionalSoftware : UserControl
    {
        public AdditionalSoftware()
        {
            InitializeComponent();
        }
    }
}
