using System.Windows;
using TwDsUi.ViewModels;

namespace TwDsUi.Views
{
    /// <summary>
    /// Dialog for a user-defined document size (document size "Custom" on the main tab).
    /// </summary>
    public partial class CustomDocSizeWnd : Window
    {
        public CustomDocSizeWnd(CustomDocSizeWndVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            ((CustomDocSizeWndVM)DataContext).Save();
            DialogResult = true;
        }
    }
}
