/*
 * Code-behind of the device connection page; it only loads XAML.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class DeviceConnect : UserControl
    {
        public DeviceConnect()
        {
            InitializeComponent();
        }
    }
}
