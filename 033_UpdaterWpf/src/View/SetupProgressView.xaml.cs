using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using Updater.Wpf.Model;

namespace Updater.Wpf.View
{
    /// <summary>
    /// SetupProgressView.xaml の相互作用ロジック
    /// </summary>
    public partial class SetupProgressView : Window
    {
        /// <summary>
        /// Determines how the process ends when the setup is completed
        /// </summary>
        public enum SetupResultState
        {
            /// <summary>
            /// Setup of program has finished normally
            /// </summary>
            Completed,

            /// <summary>
            /// Setup has been canceled
            /// </summary>
            Canceled,

            /// <summary>
            /// Setup failed due to an error during execution
            /// </summary>
            FailedToSetup,
        }

        /// <summary>
        /// Setup処理の最大待ち時間
        /// </summary>
        private const int setupTimeout = 3600000;

        /// <summary>
        /// 実行中アプリの終了処理の待ち時間
        /// </summary>
        private const int closeAppTimeout = 5000;

        /// <summary>
        /// Setup finished but needs a restart, which -norestart leaves to the user (ERROR_SUCCESS_REBOOT_REQUIRED)
        /// </summary>
        private const int setupRebootRequired = 3010;

        /// <summary>
        /// プロセス名
        /// </summary>
        private const string iPSProcessName = "Rendatix iPrint&Scan";

        private UpdCommand.CallerSourceType callerSource;
        private string setupFilePath;

        /// <summary>
        /// Gets the setup result.
        /// </summary>
        /// <value>The setup result.</value>
        public SetupResultState SetupResult { get; private set; } = SetupResultState.Canceled;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupProgressView"/> class.
        /// </summary>
        public SetupProgressView(UpdCommand.CallerSourceType callerSource, string setupFilePath)
        {
            this.InitializeComponent();
            this.callerSource = callerSource;
            this.setupFilePath = setupFilePath;

            this.Loaded += new RoutedEventHandler(this.WindowLoaded);
        }

        /// <summary>
        /// Windows the loaded.
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ルーティング イベントにより送信される引数</param>
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            CloseButtonStateManager.Instance.ChangeState(this, false);

            this.DoInstall();
        }

        /// <summary>
        /// Close the application for update.
        /// </summary>
        private void CloseApplication()
        {
            foreach (var p in Process.GetProcessesByName(iPSProcessName))
            {
                p.CloseMainWindow();
                if (!p.WaitForExit(closeAppTimeout))
                {
                    p.Kill();
                }
            }
        }

        /// <summary>
        /// Do install task as sub tread
        /// </summary>
        private void DoInstall()
        {
            // The handle is read after Loaded, when the window exists. It parents any error dialog
            // from the shell.
            var windowHandle = IntPtr.Zero;

            // Error handling :
            // *UnauthorizedAccessException := Doesn't have valid admin privilege
            // *Win32Exception := No program can launch with current file format
            {
                // ウィンドウハンドルを取得
                windowHandle = new WindowInteropHelper(this).Handle;

                // インストール処理
                var psi = CreateStartInfo(this.setupFilePath, windowHandle);
                // Runs in the background so that waiting up to setupTimeout (3600000 ms, one hour)
                // does not block the UI thread.
                _ = Task.Run(() =>
                {
                    Process proc = null;
                    try
                    {
                        // Declining the elevation prompt makes this throw. The exception is caught
                        // below and counted as FailedToSetup.
                        proc = Process.Start(psi);
                        // Success needs an exit within the hour with code 0 or 3010. A timeout or
                        // any other code counts as failure.
                        if (proc.WaitForExit(setupTimeout) && (proc.ExitCode == 0 || proc.ExitCode == setupRebootRequired))
                        {
                            this.SetupResult = SetupResultState.Completed;
                        }
                        else
                        {
                            this.SetupResult = SetupResultState.FailedToSetup;
                        }
                    }
                    catch
                    {
                        this.SetupResult = SetupResultState.FailedToSetup;
                    }
                    finally
                    {
                        // Releases the handle only. It does not end the setup process.
                        proc?.Close();
                    }

                    // 終了
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // The application is started again only for the iPS caller, and only after
                        // a completed setup.
                        if (this.callerSource == UpdCommand.CallerSourceType.iPS
                            && this.SetupResult == SetupResultState.Completed)
                        {
                            OpenApplication(); // iPrint&Scan の起動
                        }

                        Close();
                    }));
                });
            }
        }

        /// <summary>
        /// Open the Application.
        /// </summary>
        private void OpenApplication()
        {
            var info = new InstalledInformation();
            // Nothing is started when the installed assembly path does not exist.
            if (File.Exists(info.AssemblyPath))
            {
                Process proc = null;
                try
                {
                    proc = Process.Start(info.AssemblyPath);
                }
                catch (Exception)
                {
                    // A start failure is swallowed, and the window closes either way.
                    return;
                }
                finally
                {
                    // Releases the handle only. The started application keeps running.
                    proc?.Close();
                }
            }
        }

        /// <summary>
        /// Create ProcessStartInfo.
        /// </summary>
        /// <param name="filePath">File Path</param>
        /// <param name="handle">Window Handle</param>
        /// <returns>Result</returns>
        private static ProcessStartInfo CreateStartInfo(string filePath, IntPtr handle)
        {
            // UseShellExecute must be true for the RunAs verb to request elevation. CreateNoWindow
            // is ignored in that mode.
            return new ProcessStartInfo()
            {
                FileName = filePath,
                Arguments = CreateArguments(),
                CreateNoWindow = true,
                Verb = "RunAs",
                UseShellExecute = true,
                ErrorDialog = true,
                ErrorDialogParentHandle = handle,
            };
        }

        /// <summary>
        /// Create startup argment
        /// </summary>
        /// <returns>Result</returns>
        private static string CreateArguments()
        {
            // -norestart is why exit code 3010 is accepted as success in DoInstall.
            var result = "-q -norestart";

            var cmd = new UpdCommand();
            // StartMenuOnly gives "-q -norestart CreateDesktopShortcut=0". Any other setting keeps
            // the base arguments.
            if (cmd.ShortcutSetting == UpdCommand.ShortcutSettingType.StartMenuOnly)
            {
                result += " CreateDesktopShortcut=0";
            }

            return result;
        }
    }
}
