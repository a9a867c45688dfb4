/*
 * Code-behind of the mobile setup window; it only loads XAML.
 */
using System.Windows;

namespace InstUI.View
{
    public partial class MobileSetup : Window
    {
        public MobileSetup()
        {
            InitializeComponent();
        }
    }
}
