/*
 * Code-behind of the launch settings page; it only loads XAML.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class LaunchSetting : UserControl
    {
        public LaunchSetting()
        {
            InitializeComponent();
        }
    }
}
