/*
 * Code-behind of the completion page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class CompletedInstallation : UserControl
    {
        public CompletedInstallation()
        {
            InitializeComponent();
        }
    }
}
