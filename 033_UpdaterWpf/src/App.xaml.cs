using System.Windows;
using Updater.Wpf.View;

namespace Updater.Wpf
{
    /// <summary>
    /// Start of the updater: NonDisplayedMainWindow runs the check, download and install, and its
    /// ExitCode becomes the process exit code.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Exit codes of the updater.
        /// </summary>
        public enum ApplicationExitCode
        {
            SuccessfulExit = 0,
            NoNeedToUpdate = 1,
            UpdateFailed = 2,
            UpdateCanceled = 3,
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            var window = new NonDisplayedMainWindow();
            window.Closed += (s, args) => this.Shutdown((int)window.ExitCode);
            window.Show();
        }
    }
}
