/*
 * Code-behind of the installation page. It loads the XAML, and its Loaded handler casts
 * DataContext to RunInstallationViewModel, so any other DataContext throws there.
 */
using System.Windows;
using System.Windows.Controls;
using InstUI.ViewModel;

namespace InstUI.View
{
    public partial class RunInstallation : UserControl
    {
        public RunInstallation()
        {
            InitializeComponent();
        }

        /// <summary>The installation starts when its page is shown.</summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ((RunInstallationViewModel)DataContext).StartProcess();
        }
    }
}
