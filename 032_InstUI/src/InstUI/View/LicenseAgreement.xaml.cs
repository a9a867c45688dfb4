/*
 * Code-behind of the license agreement page; it only loads XAML.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class LicenseAgreement : UserControl
    {
        public LicenseAgreement()
        {
            InitializeComponent();
        }
    }
}
