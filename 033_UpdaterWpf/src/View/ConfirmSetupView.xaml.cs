using System.Windows;

namespace Updater.Wpf.View
{
    /// <summary>
    /// Asks before the downloaded installer is run.
    /// </summary>
    public partial class ConfirmSetupView : Window
    {
        /// <summary>
        /// True when the user chose to install.
        /// </summary>
        public bool InstallButtonClicked { get; private set; }

        public ConfirmSetupView()
        {
            this.InitializeComponent();
        }

        private void InstallButton_Click(object sender, RoutedEventArgs e)
        {
            this.InstallButtonClicked = true;
            this.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
