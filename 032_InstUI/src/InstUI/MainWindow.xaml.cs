/*
 * Code-behind for the installer's main window: it builds the step list shown beside the pages and
 * uses Win32 message hooks on the window handle to stop closing through Alt+F4 or the system menu.
 * The hooks are added or removed as the current page's CloseEnable changes, and the system menu's
 * Close item is grayed to match. While a second hook is attached, the Move command is blocked as
 * well. Closing asks the user to confirm. When the window closes from the completed page, it runs
 * the post-install launchers, device setting requests and update tools in a fixed order before
 * releasing the view model.
 */
using InstUI.ExportLog;
using InstUI.ViewModel;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Resources;
using System.Windows.Data;
using System.ComponentModel;
using System.Threading;

namespace InstUI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The hook delegates are kept in fields because HwndSource holds added hooks only by weak
        /// reference, so without these fields the registered hooks could be collected.
        /// </summary>
        HwndSourceHook Proc;
        HwndSourceHook WlanWizProc;
        /// <summary>
        /// SC_ command values are compared only after wParam is masked with 0xFFF0.
        /// </summary>
        private const int SC_CLOSE = 0xF060;
        internal const uint MF_ENABLED = 0x00000000;
        internal const uint MF_GRAYED = 0x00000001;
        internal const uint MF_DISABLED = 0x00000002;
        /// <summary>
        /// MF_BYCOMMAND is zero and tells EnableMenuItem to find the item by its command ID
        /// (SC_CLOSE) rather than by its position.
        /// </summary>
        private const uint MF_BYCOMMAND = 0x00000000;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int VK_F4 = 0x73;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;

        /// <summary>
        /// When bRevert is zero, GetSystemMenu returns the window's current system menu, so its
        /// Close item can be enabled or grayed.
        /// </summary>
        [DllImport("USER32.DLL")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);
        [DllImport("user32.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        /// <summary>
        /// When true, which is the default, a close is treated as the user's own action: it asks
        /// for confirmation on unfinished pages and runs the post-install work on the completed
        /// page. When false, the window closes without either.
        /// </summary>
        public bool UsererCancel = true;

        public MainWindow()
        {
            InitializeComponent();

            Proc = new HwndSourceHook(WndProc);
            WlanWizProc = new HwndSourceHook(ProcForWLanWiz);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            MainViewModel vm = (MainViewModel)DataContext;

            // One label is made per step, in Steps order. Each label's DataContext is its step, so
            // the path-only bindings below read the colour, visibility and weight from that step.
            for (int i = 0; i < vm.Steps.Count; i++)
            {
                Label label = new Label();
                label.VerticalAlignment = VerticalAlignment.Center;
                label.FontSize = 14.667; 
                // The width is taken from the panel's ActualWidth at load time and does not follow
                // later resizing.
                label.Width = stackPanel_step.ActualWidth;
                label.DataContext = vm.Steps[i];

                // Source overrides the label's DataContext for this binding only. The path indexes
                // the resource provider with the step's ResID as the key, so a ResID of X becomes
                // the path [X].
                var Binding1 = new Binding("ResID") { Source = LangResourceProvider.ResourceProvider, Path = new PropertyPath("[" + vm.Steps[i].ResID + "]") };
                label.SetBinding(ContentProperty, Binding1);

                var Binding2 = new Binding("TextColor");
                label.SetBinding(ForegroundProperty, Binding2);

                var Binding3 = new Binding("BackColor");
                label.SetBinding(BackgroundProperty, Binding3);

                var Binding4 = new Binding("Visibility");
                label.SetBinding(VisibilityProperty, Binding4);

                var Binding5 = new Binding("TextWeight");
                label.SetBinding(FontWeightProperty, Binding5);

                label.Template = stackPanel_step.Resources["StepText"] as ControlTemplate;
                stackPanel_step.Children.Add(label);

            }

            // The close-blocking hook is attached here for every page. PageView_DataContextChanged
            // removes it again when a page allows closing.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(Proc);
        }

        private void PageView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var viewModel = (PageViewModelBase)((ContentControl)sender).DataContext;
            if (viewModel != null)
            {
                if (MainViewModel.SelectedParam.Silent)
                {
                    return;
                }

                try
                {
                    // When the new page's CloseEnable is false, this grays the Close item, and
                    // otherwise it enables it. Because MF_ENABLED is zero, the OR can only add
                    // MF_GRAYED.
                    EnableMenuItem(GetSystemMenu(new WindowInteropHelper(this).Handle, MF_BYCOMMAND), SC_CLOSE, MF_ENABLED | (viewModel.CloseEnable ? MF_ENABLED : MF_GRAYED));
                    HwndSource s = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
                    if (!viewModel.CloseEnable)
                    {
                        // Removing the hook before adding it keeps Proc registered only once, even
                        // when several pages in a row disallow closing.
                        s.RemoveHook(Proc);
                        s.AddHook(Proc);
                    }
                    else
                    {
                        s.RemoveHook(Proc);
                    }
                }
                catch (Exception ex)
                {
                    ExportLogManager.WriteLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// The hook always returns zero. Setting handled stops Alt+F4 and the Close system command
        /// from reaching WPF and the default window procedure, so the window stays open.
        /// </summary>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSKEYDOWN)
            {
                if (wParam.ToInt32() == VK_F4)
                {
                    handled = true;
                }
            }
            else if (msg == WM_SYSCOMMAND)
            {
                // The system uses the low four bits of an SC_ command, so they are masked off
                // first: for example, 0xF061 & 0xFFF0 gives 0xF060, which is SC_CLOSE.
                if ((wParam.ToInt32() & 0xFFF0) == SC_CLOSE)
                {
                    handled = true;
                }
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// This works like WndProc but also swallows SC_MOVE, so while it is attached the window
        /// can be neither moved nor closed through the system menu or Alt+F4.
        /// </summary>
        private static IntPtr ProcForWLanWiz(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSKEYDOWN)
            {
                if (wParam.ToInt32() == VK_F4)
                {
                    handled = true;
                }
            }
            else if (msg == WM_SYSCOMMAND)
            {
                int command = wParam.ToInt32() & 0xfff0;

                if (command == SC_MOVE)
                    handled = true;
                if (command == SC_CLOSE)
                    handled = true;

            }

            return IntPtr.Zero;
        }

        private void window_Closing(object sender, CancelEventArgs e)
        {
            MainViewModel vm = ((MainWindow)sender).DataContext as MainViewModel;
            if (vm != null)
            {
                var msg = MainViewModel.ResourceProvider.GetResource()["MSG_CANCEL_SETUP"];
                var title = MainViewModel.ResourceProvider.GetResource()["MAIN_STR_TITLE"];

                MessageBoxResult result;
                // Confirmation is asked only when the current page is not the completed page,
                // UsererCancel is true and the run is not silent. In every other case the close
                // goes ahead as if Yes had been chosen.
                if (!(vm.CurrentPage is CompletedInstallationViewModel) && UsererCancel && !vm.silent)
                {
                    ExportLogManager.WriteLog("<<<<< pressed the [CANCEL] button.<<<<<");
                    result = System.Windows.MessageBox.Show(msg, title, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation);
                }
                else
                {
                    result = System.Windows.MessageBoxResult.Yes;
                }
                
                if (result == MessageBoxResult.Yes)
                {
                    // Post-install work runs only when the user closes from the completed page.
                    // The window is hidden first, and the steps below run in this order on the UI
                    // thread.
                    if ( (vm.CurrentPage is CompletedInstallationViewModel ) && UsererCancel )
                    { 
                        Visibility = Visibility.Hidden;

                        OptionalSoftwareLibrary.LaunchStatusMonitor.Run(MainViewModel.SelectedParam);
                        OptionalSoftwareLibrary.LaunchLot4File.Run(MainViewModel.SelectedParam);
                        OptionalSoftwareLibrary.LaunchRendatixHelp.Run(MainViewModel.SelectedParam);
                        OptionalSoftwareLibrary.LaunchDiagnosisUrl.Run(MainViewModel.SelectedParam);
                        OptionalSoftwareLibrary.LaunchOmniJoinLauncher.Run(MainViewModel.SelectedParam);
                        OptionalSoftwareLibrary.LaunchFirmUpdateCheck.Run(MainViewModel.SelectedParam);
                        OptionalSoftwareLibrary.LaunchSoftwareUpdateNotification.Run(MainViewModel.SelectedParam);

                        if (OptionalSoftwareLibrary.iPrintAndScan.IsSupported(MainViewModel.SelectedParam))
                        {
                            OptionalSoftwareLibrary.iPrintAndScan.Run();
                        }

                        // When diagnosis was requested, this thread sleeps five seconds before the
                        // redirect URL launcher runs.
                        if (MainViewModel.SelectedParam.RunDiagnosis)
                        {
                            System.Threading.Thread.Sleep(5000);
                        }

                        OptionalSoftwareLibrary.LaunchAppinfoRedirectUrl.Run(MainViewModel.SelectedParam);

                        if (MainViewModel.SelectedParam.mibSet)
                        {
                            bool isSet = MainViewModel.SelectedParam.setParam;
                            // The node name is used as the request target, and the IP address is
                            // used only when the node name is null or empty.
                            String dest = String.IsNullOrEmpty(MainViewModel.SelectedParam.deviceInfo.nodeName) ? MainViewModel.SelectedParam.deviceInfo.ipAddress : MainViewModel.SelectedParam.deviceInfo.nodeName;
                            if (isSet)
                            {
                                // MySORAサービスを有効にする(設定変更時のみ実施)
                                Tuple<int, bool> mySoraClient = MainViewModel.SelectedParam.BocParam.mySoraClient;
                                SetRequest(dest, MIB.LorlaTix.MIB_MYSORA_ENABLE, mySoraClient, 1, "MySoraClient");
                            }

                            Tuple<int, bool> bocEnable = MainViewModel.SelectedParam.BocParam.bocEnable;
                            // Both service flags are written as 1 when setParam is true and as 0
                            // otherwise. The request above runs only when setParam is true.
                            SetRequest(dest, MIB.LorlaTix.MIB_BOC_ENABLE, bocEnable, (MainViewModel.SelectedParam.setParam ? 1 : 0), "BOCServiceEnable");

                            Tuple<int, bool> bocOpeHistory = MainViewModel.SelectedParam.BocParam.bocOpeHistory;
                            SetRequest(dest, MIB.LorlaTix.MIB_BOC_OPE_ENABLE, bocOpeHistory, (MainViewModel.SelectedParam.setParam ? 1 : 0), "BOCOpeHistoryEnable");
                        }

                        // ファームアップデートツール実行
                        if (MainViewModel.SelectedParam.IsFirmUpdateCheck()
                            && MainViewModel.SelectedParam.firmUpdateServiceResult.succeed )
                        {
                            var service = new FirmUpdateCheck.FirmUpdate.FirmUpdateService();
                            var ret = service.RunFirmUpdateTool(
                                                                MainViewModel.SelectedParam.firmUpdateServiceResult.toolPath,
                                                                MainViewModel.SelectedParam.firmUpdateServiceResult.baseInformation,
                                                                MainViewModel.SelectedParam.firmUpdateServiceResult.updateInformation,
                                                                MainViewModel.SelectedParam.IsODM()
                                                            );
                            // When Item1 is false the tool has failed. The arguments, and Item2
                            // when it is not null, are logged, and closing continues.
                            if (!ret.Item1)
                            {
                                ExportLogManager.WriteLog("RunFirmUpdateTool Fail : RunFirmUpdateTool( "
                                    + MainViewModel.SelectedParam.firmUpdateServiceResult.toolPath + ", "
                                    + MainViewModel.SelectedParam.firmUpdateServiceResult.baseInformation + ", "
                                    + MainViewModel.SelectedParam.firmUpdateServiceResult.updateInformation + " )");
                                if (ret.Item2 != null)
                                {
                                    ExportLogManager.WriteLog(ret.Item2.ToString());
                                }
                            }
                        }

                        if (MainViewModel.SelectedParam.runAviata)
                        {
                            if (OptionalSoftwareLibrary.Aviata.IsExistAviataModules())
                            {
                                // Failures here are only logged, so they never stop the close.
                                try
                                {
                                    OptionalSoftwareLibrary.Aviata.ErrorCode err = OptionalSoftwareLibrary.Aviata.Run(MainViewModel.SelectedParam);
                                    if (err != OptionalSoftwareLibrary.Aviata.ErrorCode.Ok)
                                    {
                                        ExportLogManager.WriteLog("Aviata.Run fail.");
                                        ExportLogManager.WriteLog("ErrorCode:" + err.ToString());
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ExportLogManager.WriteLog("Aviata.Run fail.");
                                    ExportLogManager.WriteLog(ex.ToString());
                                }
                            }
                        }
                        // Printer defaults are applied only when at least one parameter has been
                        // collected.
                        if (MainViewModel.SelectedParam.SetPrinterParam.Count != 0)
                        {
                            MainViewModel.SelectedParam.SetPrinterDefaultParam();
                        }
                    }
                    if (window.DataContext != null)
                    {
                        window.DataContext = null;
                    }
                    try
                    {
                        // The hook is detached unless the run is silent. Any exception is logged
                        // and does not stop the close.
                        if (!MainViewModel.SelectedParam.Silent)
                        {
                            HwndSource s = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
                            s.RemoveHook(Proc);
                        }


                    }
                    catch (Exception ex)
                    {
                        ExportLogManager.WriteLog(ex.ToString());
                    }
                }
                else
                {
                    // キャンセルのキャンセル。つまり画面継続
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Writes one value to the device, and a nonzero return means the write failed. The failure
        /// is shown to the user only when the request is 0, Item1 differs from it and Item2 is
        /// true. For example, a failed write of 0 with currentParam (1, true) shows the error,
        /// while (0, true) or (1, false) shows nothing.
        /// </summary>
        private void SetRequest(string dest, string oid, Tuple<int, bool> currentParam, int request, string mibName)
        {
            int ret = MIB.LorlaTix.SetRequest(dest, oid, request);
            if (ret != 0)
            {
                if (request == 0 && request != currentParam.Item1 && currentParam.Item2)
                {
                    var title = MainViewModel.ResourceProvider.GetResource("MAIN_STR_TITLE");
                    System.Windows.MessageBox.Show(string.Format(MainViewModel.ResourceProvider.GetResource("MSG_ERR_SETREQUEST"), mibName, ret.ToString()), title, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        /// <summary>
        /// Runs each time the grid's IsEnabled changes. The move-and-close hook is attached while
        /// the current page's CloseEnable is not true and detached otherwise. Removing before
        /// adding keeps a single registration.
        /// </summary>
        private void MainGrid_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var vm = ((Grid)sender).DataContext as MainViewModel;
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            
            if(vm.CurrentPage.CloseEnable != true)
            {
                source.RemoveHook(WlanWizProc);
                source.AddHook(WlanWizProc);
            }
            else {
                source.RemoveHook(WlanWizProc);
            }
        }
    }
}
