/*
 * Code-behind for the driver store page: it logs when the page is constructed and starts the view
 * model's process once the page has loaded.
 */
using InstUI.ExportLog;
using InstUI.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace InstUI.View
{
    /// <summary>
    /// Interaction logic for DriverStore.xaml
    /// </summary>
    public partial class DriverStore : UserControl
    {
        DriverStoreViewModel vm;

        public DriverStore()
        {
            InitializeComponent();
            ExportLogManager.WriteLog("      Driver Store()");
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree, and each time it
            // does, the process is started again.
            vm = this.DataContext as DriverStoreViewModel;
            vm.StartProcess();
        }
    }
}
