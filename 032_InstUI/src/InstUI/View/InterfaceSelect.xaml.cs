/*
 * Code-behind of the interface selection page; it only loads XAML.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class InterfaceSelect : UserControl
    {
        public InterfaceSelect()
        {
            InitializeComponent();
        }
    }
}
