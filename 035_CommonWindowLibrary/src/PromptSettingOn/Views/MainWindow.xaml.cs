using CommonLibrary.Models._ApplicationRun.SoftwareUpdateNotificationSettings;
using CommonLibrary.Models._CommandLine;
using CommonWindowLibrary.Views;
using MessageLibrary._Language;
using PromptSettingOn.ViewModels;
using System.Linq;
using System.Windows;
using CONST = CommonLibrary.Models._WindowMessage.SoftwareUpdateNotificationMessanger;

namespace PromptSettingOn.Views
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>

    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // The language dialog and culture setting run before the view model and this window's
            // content are created.
            DoCommandLine();
            // The receiver is shown (zero size, not activated) so that it has a window handle and
            // title to be found by, and its message hook is installed.
            var receiver = new CommonWindowLibrary.WindowMessageReceiveWindow(CONST.WindowTitles.PromptSettingOn);
            receiver.Show();
            var viewModel = new MainWindowViewModel(receiver);
            this.DataContext = viewModel;

            InitializeComponent();
        }

        private void DoCommandLine()
        {
            var cmd = new CommandLineGetter().Get();
            if (cmd.Contains(CommandLineOperationType.DisplayLanguageSelectionDialog))
            {
                var window = new SelectLanguageWindow();
                var culture = window.DisplayCultureDialog();

                new ApplicationLanguageSetter().SetCulture(culture);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Places the window at the bottom-right of the primary working area, so it stays above
            // the taskbar. With a 1920x1040 area and a 400x200 window, Left is 1520 and Top is
            // 840.
            Left = SystemParameters.WorkArea.Right - this.Width;
            Top = SystemParameters.WorkArea.Bottom - this.Height;
        }
    }
}
