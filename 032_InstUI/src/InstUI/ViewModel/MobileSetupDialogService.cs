/*
 * Owns the mobile setup window. Show builds the window with a view model that holds this service,
 * so the view model can close it.
 */
namespace InstUI.ViewModel
{
    /// <summary>Shows the mobile-app download page (image\&lt;seriesID&gt;.png) as a modal window.</summary>
    class MobileSetupDialogService
    {
        private View.MobileSetup window;

        public void Show()
        {
            window = new View.MobileSetup();
            window.DataContext = new MobileSetupViewModel(this);
            window.Owner = System.Windows.Application.Current.MainWindow;
            // Blocks until the window closes.
            window.ShowDialog();
        }

        public void Close()
        {
            // Calling Close before Show does nothing.
            if (window != null)
            {
                window.Close();
            }
        }
    }
}
