using System.Windows;
using System.Windows.Controls;
using InstUI.ViewModel;

namespace InstUI.View
{
    public partial class DeviceSelect : UserControl
    {
        public DeviceSelect()
        {
            InitializeComponent();
        }

        /// <summary>The search starts when the page is shown; the IP address dialog belongs to the view.</summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            DeviceSelectViewModel vm = (DeviceSelectViewModel)DataContext;
            vm.IpAddress.IPSearchDialog = () =>
            {
                IPSearch dialog = new IPSearch() { DataContext = vm.IpAddress, Owner = Window.GetWindow(this) };
                vm.IpAddress.DialogClose = () => dialog.Close();
                return dialog.ShowDialog();
            };
            vm.StartProcess();
        }
    }
}
