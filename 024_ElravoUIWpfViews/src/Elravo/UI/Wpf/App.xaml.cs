/*
 * Starts the WPF application by choosing a run mode from two named mutexes and a -nodisplay
 * argument, then authenticating and acting on that mode. In Normal mode the named pipe server
 * starts and the main window is shown modally, with MvvmCross set up later by OnActivated through
 * DoSetup. The NoWindow and ShowError modes set up MvvmCross directly in OnStartup, and
 * _setupComplete stops OnActivated from repeating it. OnExit stops the pipe server and push
 * workflow and closes both mutexes; the unhandled-exception handlers stop the pipe server, log the
 * error and shut down. WriteToLog separately appends timestamped lines to a text file.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Elravo.UI.PushWorkflow;
using System.Threading;
using Elravo.UI.Core.Services;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.PushScan;
using Elravo.UI.Wpf.Views.Helper;
using System.Reflection;
using MahApps.Metro.Controls;
using System.Collections.Generic;
using Elravo.Common.DI;
using Elravo.UI.Wpf.Properties;
using System.Globalization;
using Elravo.UI.Wpf.Services;

namespace Elravo.UI.Wpf
{
    /// <summary>
    /// Objects which need to be shared among all projects are described here.
    /// </summary>
    public partial class App : Application, IMessageDialogListener
    {
        /// <summary>
        /// Run mode chosen by RunPatternCheck: Normal shows the main window, ShowError reports a
        /// refused second start and exits, Shutdown exits at once with code 1, and NoWindow serves
        /// pipe requests and the push workflow without showing a window.
        /// </summary>
        enum RunPattern
        {
            /// <summary>
            /// 通常起動
            /// </summary>
            Normal = 0,

            /// <summary>
            /// 多重起動は不可にしてる機能が多重起動した時の
            /// </summary>
            ShowError,

            /// <summary>
            /// 抜ける必要がある
            /// </summary>
            Shutdown,

            /// <summary>
            /// ウィンドウ不要で動く
            /// </summary>
            NoWindow,
        }

        /// <summary>
        /// Shared by every WriteToLog task so that only one of them appends to the log file at a
        /// time.
        /// </summary>
        static object _lockObj = new object();

        /// <summary>
        /// セットアップ完了フラグ
        /// </summary>
        private bool _setupComplete;

        /// <summary>
        /// ファイルへのログ出力（暫定版）
        /// </summary>
        /// <param name="format"></param>
        /// <param name="p"></param>
        public static void WriteToLog(string format, params object[] p)
        {
            // ログ出力先のパス
            string logOutputPath = @"C:\temp";

            // ログ出力先のパスが存在しない場合は出力しない
            if (!System.IO.Directory.Exists(logOutputPath))
            {
                // When the folder is missing the call returns without starting a task, so nothing
                // is written for this call.
                return;

            }

            // ログを出力するタスクを別元で起動
            // ログ出力処理でロック状態が発生するとiSSなどのアプリケーション動作に影響を出さないようためのタスク起動
            Task.Run(() =>
            {
                // The caller never waits for the write. Any failure inside, including a format
                // string that does not match its arguments, is swallowed by the catch below, and
                // lines from concurrent calls can reach the file in a different order from the
                // calls.
                try
                {
                    // ログのファイル名を指定
                    logOutputPath = logOutputPath + @"\logoutput.txt";

                    // マルチスレッドからのログ出力もあるのでテキストファイル書き込みはロックを掛けておく
                    lock (_lockObj)
                    {

                        // 指定のファイルがない場合は作成
                        System.IO.FileInfo file = new System.IO.FileInfo(logOutputPath);
                        if (file.Exists == false)
                        {
                            // The stream returned by Create is disposed at once so that the Open
                            // below can take its own write handle.
                            using (file.Create())
                            {
                            }
                        }

                        // 出力ファイルの書き込みストリームを作成
                        using (System.IO.FileStream fs = file.Open(
                            System.IO.FileMode.Append,
                            System.IO.FileAccess.Write))
                        {
                            // 書き込むストリームを作成
                            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs))
                            {

                                // ログ出力文字列に予め整形
                                string content = string.Format(format, p);
                                // The timestamp is taken inside the lock, when the write happens,
                                // not when WriteToLog was called.
                                DateTime time = System.DateTime.Now;

                                // タイムスタンプと予め整形した文字列を結合
                                string print = string.Format("[{0}] : {1}", time.ToLocalTime().ToString(), content);

                                // 改行付きで書き込み
                                sw.WriteLine(print);

                                // 書き込んでおく
                                sw.Flush();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // ログ出力が出来なかった時に握りつぶす。
                }
            });
        }

        /// <summary>
        /// WPF APP do setup
        /// </summary>
        private void DoSetup()
        {
            // Get all resource files of the library.
            this.LoadMvxAssemblyResources();

            // Resolve MvxViewPresenter.
            var presenter = new MvxSimpleWpfViewPresenter(this.GetContentControl());

            // Setup MvvmCross.
            var setup = new Setup(this.Dispatcher, presenter);
            // Initialize must run before Mvx.Resolve below, because the MvvmCross setup is what
            // registers IMvxAppStart.
            setup.Initialize();

            // Resolve a start point of MvxApp.
            Mvx.Resolve<IMvxAppStart>().Start(null);

            // プッシュワークフローを有効にする
            PushWorkflowManager.Instance.Initialize();

            // Set only after every step has succeeded; if one throws, the flag stays false and a
            // later activation runs the whole setup again.
            this._setupComplete = true;
        }
        /// <summary>
        /// Prefers the Body area of this app's MainWindow type; any other Window is itself a
        /// ContentControl, so the cast yields null only when MainWindow is null.
        /// </summary>
        private ContentControl GetContentControl()
        {
            var mainWindow = this.MainWindow as MainWindow;
            return mainWindow == null ? (this.MainWindow as ContentControl) : mainWindow.Body;
        }

        /// <summary>
        /// The timing for generating Mainwindow is given to MvvmCross, that it was so synchronized.
        /// Then it fall it properly down.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            // After an external authentication
            if (!ApplicationAuthenticator.IsAuthenticationProcessing && !this._setupComplete)
            {
                // In Normal mode this is the only place setup happens, since the other modes set
                // _setupComplete themselves.
                this.DoSetup();
            }

            base.OnActivated(e);
        }
        /// <summary>
        /// Loading MvvmCross assembly
        /// </summary>
        private void LoadMvxAssemblyResources()
        {
            // to get it to store all resources in App.xaml
            var i = 0;
            // Looks up MvxAssemblyImport0, MvxAssemblyImport1 and so on so that WPF resolves each
            // entry, and stops at the first missing index; an entry after a gap in the numbering
            // is never looked up.
            var resourceKey = "MvxAssemblyImport" + i;
            while (this.TryFindResource(resourceKey) != null)
            {
                i++;
                resourceKey = "MvxAssemblyImport" + i;
            }
        }

        internal static string GetApplicationMutexName()
        {
            Assembly assembly = typeof(App).Assembly;
            // The mutex name is the assembly's simple name, so every running copy of this assembly
            // contends for the same mutex.
            return assembly.GetName().Name;
        }

        /// <summary>
        /// 黒画面だけのメインプロセスの多重起動を防ぐためのMutex名
        /// </summary>
        /// <returns></returns>
        internal static string GetNoUIApplicationMutexName()
        {
            return GetApplicationMutexName() + "noDisplay";
        }

        /// <summary>
        /// 多重起動を制御しているMutexオブジェクト
        /// </summary>
        private Mutex mutex;
        /// <summary>
        /// Kept only by the windowless process, so that a later start can tell whether such a
        /// process is already running.
        /// </summary>
        private Mutex noDisplayProcessMutex;

        public App()
        {
            // Both mutexes are opened with initiallyOwned false; ownership is taken only by the
            // zero-timeout WaitOne calls in RunPatternCheck.
            mutex = new Mutex(false, GetApplicationMutexName());
            noDisplayProcessMutex = new Mutex(false, GetNoUIApplicationMutexName());
        }

        /// <summary>
        /// WPF application startup
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            // Runs first so that Properties.Resources strings used later, such as the error dialog
            // texts, use the chosen culture.
            this.SetCulture();

            var displayStringService = new DisplayStringService();
            int agreeEulaVersion = 0, agreePrivacyPolicyVersion = 0;
            // TryParse sets the value to 0 when the string is missing or not a number, so an
            // unreadable version is passed on as 0.
            int.TryParse(displayStringService?.GetString("APP_EULA_VERSION") ?? "0", out agreeEulaVersion);
            int.TryParse(displayStringService?.GetString("APP_PRIVACYPOLICY_VERSION") ?? "0", out agreePrivacyPolicyVersion);

            MainWindow mainWindow = new MainWindow();
            // MainWindow is assigned before the mode is chosen so that GetContentControl in the
            // ShowError and NoWindow branches has a window for MvvmCross to fill.
            this.MainWindow = mainWindow;
            RunPattern pattern = RunPatternCheck(e);

            if (pattern == RunPattern.Shutdown)
            {
                // Shutdown does not end OnStartup itself, so the return is needed to skip
                // authentication and window handling.
                Environment.ExitCode = 1;
                Shutdown(1);
                return;
            }

            // 認証
            RDI.RegisterType<IApplicationAuthenticationService, ApplicationAuthenticationService>();
            bool authenticate = ApplicationAuthenticator.IsAuthenticated(agreeEulaVersion, agreePrivacyPolicyVersion);
            if (!authenticate)
            {
                if (pattern == RunPattern.NoWindow)
                {
                    // A windowless start that still needs consent becomes a normal UI process, so
                    // it gives up the windowless mutex that marked it; a refused EULA exits with
                    // code 2.
                    pattern = RunPattern.Normal;

                    // UIを出す時点でMutexを開放
                    noDisplayProcessMutex.ReleaseMutex();
                    noDisplayProcessMutex.Dispose();

                    // エクスプローラ上でのEULAの実行はiPrint&Scanのプロセスを大元のプロセスにする(iSSの内容確認のため)
                    if (!new EULANotificationService().Show())
                    {
                        Shutdown(2);
                        return;
                    }
                }

                // .Result blocks the UI thread until authentication finishes; a false result exits
                // with code 2 before any window is shown.
                if (!ApplicationAuthenticator.Authenticate(agreeEulaVersion, agreePrivacyPolicyVersion).Result)
                {
                    Shutdown(2);
                    return;
                }
            }

            // Raises the Startup event only after authentication has passed.
            base.OnStartup(e);

            switch (pattern)
            {
                case RunPattern.Normal:
                    // The handler is attached before the server starts so that no request arrives
                    // without a listener; it runs on the pipe's receive thread.
                    SHCNamedPipeServer.DataReceived += new EventHandler<SHCNamedPipeServer.DataReceivedEventArgs>(RequestParser.CommandRequestEvent);
                    SHCNamedPipeServer.InitializeServer(@"iPSReceiveRequestCommandPipe_YA", ThreadPriority.Normal);

                    //Do listen for activation event 
                    Activated += (sender, ea) =>
                    {
                        this.ActivateOwnedWindow();
                    };
                    //Do listen for de-activation event  
                    Deactivated += (sender, ea) =>
                    {
                        this.DeactivateOwnedWindow();
                    };

                    // ShowDialog runs a modal loop, so OnStartup does not return until the main
                    // window closes; activation while it is open triggers DoSetup through
                    // OnActivated.
                    mainWindow.ShowDialog();
                    break;
                case RunPattern.ShowError:
                    // リメンバー情報を出すために認証後のプロセスで実行
                    var presenter = new MvxSimpleWpfViewPresenter(this.GetContentControl());

                    // Setup MvvmCross.
                    var setup = new Setup(this.Dispatcher, presenter);
                    // MvvmCross is set up here because the dialog below needs it, and
                    // _setupComplete is set so that OnActivated does not also run DoSetup.
                    setup.Initialize();

                    this._setupComplete = true;

                    var service = new MessageDialogService();

                    var okFunction = new MessageDialogButton
                    {
                        Title = Elravo.UI.Wpf.Properties.Resources.APP_OK_FUNCTION,
                        PressedAction = () =>
                    {
                        service.Dismiss();
                    }
                    };

                    List<MessageDialogButton> okFunctions = new List<MessageDialogButton>()
                    {
                        okFunction
                    };

                    // Passing this as the listener routes the OK press to
                    // MessageDialogButtonSelected, which runs the button's PressedAction and so
                    // dismisses the dialog before Shutdown(1).
                    service.Show(this, MessageDialogType.Critical, Elravo.UI.Wpf.Properties.Resources.SCN_DENY_OPEN_OTHER_PROCESS_TITLE, Elravo.UI.Wpf.Properties.Resources.SCN_DENY_OPEN_OTHER_PROCESS_MESSAGE, okFunctions);

                    Shutdown(1);
                    return;
                // Sets up MvvmCross without resolving IMvxAppStart, unlike DoSetup, and starts the
                // same pipe server and push workflow with no window shown.
                case RunPattern.NoWindow:
                    //アプリケーションが表示なしで起動したことを記録
                    ApplicationService.Instance.IsDisplayedWithoutWindow = true;
                    // リメンバー情報を出すために認証後のプロセスで実行
                    var presenter2 = new MvxSimpleWpfViewPresenter(this.GetContentControl());

                    // Setup MvvmCross.
                    var setup2 = new Setup(this.Dispatcher, presenter2);
                    setup2.Initialize();

                    this._setupComplete = true;

                    // IPC通信をNamedPipeに変更
                    SHCNamedPipeServer.DataReceived += new EventHandler<SHCNamedPipeServer.DataReceivedEventArgs>(RequestParser.CommandRequestEvent);
                    SHCNamedPipeServer.InitializeServer(@"iPSReceiveRequestCommandPipe_YA", ThreadPriority.Normal);

                    // プッシュワークフローを有効にする
                    PushWorkflowManager.Instance.Initialize();
                    break;
            }
        }

        /// <summary>
        /// Decision table, with W meaning -nodisplay: main mutex free gives Normal, or NoWindow
        /// with W; main mutex held and windowless mutex held elsewhere gives Shutdown with W and
        /// ShowError without; main mutex held but windowless mutex free gives Shutdown. Each check
        /// takes its mutex when free, and this process keeps it unless it is released below.
        /// </summary>
        private RunPattern RunPatternCheck(StartupEventArgs e)
        {
            bool nodisplayArgment = CheckNodisplayArgment(e);
            bool isMultipleStartUp = IsMultipleStartUp();
            bool isMultipleStartUpNoDisplay = IsMultipleStartUpNoDisplay();
            RunPattern pattern = RunPattern.Normal;

            if (!isMultipleStartUp)
            {
                if (!nodisplayArgment)
                {
                    pattern = RunPattern.Normal;
                }
                else
                {
                    pattern = RunPattern.NoWindow;
                }
            }
            else
            {
                // 専用のメインプロセスが起動している場合
                if (isMultipleStartUpNoDisplay)
                {
                    // 専用のメインプロセスが起動していて、再度 起動しようとするプロセスが専用のプロセスの場合
                    if (nodisplayArgment)
                    {
                        // 専用のプロセスを起動不可
                        pattern = RunPattern.Shutdown;
                    }
                    // 専用のメインプロセスが起動していて、再度起動しようとするプロセスが専用のプロセスではない場合
                    else
                    {
                        // エラーを表示する、この中に多重起動はしてはいけない機能を追加
                        pattern = RunPattern.ShowError;
                    }
                }
                // ユーザ操作がフォーカスしているプロセスが生成されている場合
                else
                {
                    // 何かイレギュラーなケースが発生しているのであれば、多重起動を防ぐため起動不可
                    pattern = RunPattern.Shutdown;

                    // 何かイレギュラーケースで起動しようとしているので、黒画面のプロセスの多重起動チェック用Mutexを開放
                    // このままだと次の起動が永遠に立ち上がらなくなる
                    try
                    {
                        // In this branch the zero-wait check has just taken the windowless mutex,
                        // so it is handed back rather than left marking a windowless process that
                        // does not exist.
                        noDisplayProcessMutex.ReleaseMutex();
                        noDisplayProcessMutex.Dispose();
                    }
                    catch
                    {
                    }
                }
            }

            switch (pattern)
            {
                // A normal process must not keep the windowless mutex it may have taken. If
                // another process owns it, ReleaseMutex throws and the empty catch ignores that;
                // only NoWindow keeps holding it.
                case RunPattern.Normal:
                    //通常のプロセスであれば、
                    try
                    {
                        // 専用のプロセス向けの多重起動制御プロセスは開放
                        noDisplayProcessMutex.ReleaseMutex();
                        noDisplayProcessMutex.Dispose();
                    }
                    catch
                    {
                    }
                    break;
                case RunPattern.ShowError:
                    break;
                case RunPattern.Shutdown:
                    break;
                case RunPattern.NoWindow:
                    break;
            }

            return pattern;
        }

        /// <summary>
        /// 専用プロセスで動かすかどうかのチェッカー
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CheckNodisplayArgment(StartupEventArgs e)
        {
            // 本来は起きないケースだが、StartupEventArgsがnullの時はfalseを返却
            if (e == null)
            {
                return false;
            }
            foreach (String s in e.Args)
            {
                // Only an exact, case-sensitive -nodisplay argument selects windowless mode; any
                // other argument is ignored.
                if (s == "-nodisplay")
                {
                    return true;
                }
            }
            //ウィンドウを作る
            return false;
        }


        /// <summary>
        /// 複数起動したアプリの検出
        /// </summary>
        /// <returns></returns>
        private bool IsMultipleStartUp()
        {
            try
            {
                // A zero timeout never blocks: true means this process now owns the mutex, false
                // means another process holds it.
                return !mutex.WaitOne(0, false);
            }
            catch (System.Exception)
            {
            }
            // Any exception from WaitOne, such as AbandonedMutexException after a previous owner
            // ended without releasing, counts as no other instance running.
            return false;
        }

        /// <summary>
        /// 専用プロセスの起動が複数かどうかのチェック
        /// </summary>
        /// <returns></returns>
        private bool IsMultipleStartUpNoDisplay()
        {
            try
            {
                // 専用プロセスで使うMutexは取れたかどうかを取得する
                return !noDisplayProcessMutex.WaitOne(0, false);
            }
            catch (System.Exception)
            {
            }

            // Same rule as IsMultipleStartUp: an exception counts as no windowless process
            // running.
            return false;
        }

        /// <summary>
        /// WPF application exit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnExit(ExitEventArgs e)
        {
            // Exit codes 1 and 2 from refused or failed starts skip the app cleanup; everything
            // below runs on every exit.
            if (e.ApplicationExitCode == 0)
            {
                this.OnSuccessfulExit();
            }
            // The pipe thread is stopped and joined before the push workflow and mutexes are torn
            // down, so no request is handled during that teardown.
            SHCNamedPipeServer.TerminateServer();

            // プッシュワークフローの終了処理を呼び出しておく
            PushWorkflowManager.Instance.Terminate();
            mutex.Close();
            noDisplayProcessMutex.Close();
            base.OnExit(e);
        }

        /// <summary>
        /// Will be done after all tasks is finished for exiting normally 
        /// </summary>
        private void OnSuccessfulExit()
        {
            ApplicationService.Instance.CleanupApp();
        }

        private void ActivateOwnedWindow()
        {
            //Find last actived saved child window
            var ownedWindows = WindowTitleStateManager.GetOwnedWindows(this);
            // Walks the app's owned windows in order and reactivates the title of the first one
            // that owns no windows itself, then stops.
            if (ownedWindows.Count() > 0)
            {
                foreach (Window window in ownedWindows)
                {
                    if (WindowTitleStateManager.GetOwnedWindows(window).Count() == 0)
                    {
                        //Activate its parent window title 
                        //However, parent WindowTitle is overwritten by child's one at vary process so do this again  
                        WindowTitleStateManager.VaryToActive(window as MetroWindow);
                        break;
                    }
                }
            }
        }

        private void DeactivateOwnedWindow()
        {
            //Deactivate all WindowTitles of child windows
            var ownedWindows = WindowTitleStateManager.GetOwnedWindows(this);
            // Every owned window's title gets the inactive look, not only the innermost one as on
            // activation.
            foreach (Window window in ownedWindows)
            {
                //Deactivate its parent window title 
                //However, with this deactivation parent’s title is also overwritten by child one at vary process so do this again 
                WindowTitleStateManager.VaryToNonActive(window as MetroWindow);
            }
        }

        /// <summary>
        /// Create a exception handler and end an unexpected process.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            DispatcherUnhandledException += Application_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// Release an unexpected process handler.
        /// </summary>
        private void Application_Exit(object sender, ExitEventArgs e)
        {
            DispatcherUnhandledException -= Application_DispatcherUnhandledException;
            // A freshly created delegate still removes the earlier one, because delegates compare
            // equal when their target and method match.
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// For a exception not caught by the try-catch statement.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // The pipe thread is joined first so that no request is processed while the error is
            // logged and the app shuts down.
            SHCNamedPipeServer.TerminateServer();
            ReportUnhandledException(e.Exception);
        }
        /// <summary>
        /// For a exception not caught by the try-catch statement. not Dispatcher thread
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            SHCNamedPipeServer.TerminateServer();
            // The cast gives null when a non-Exception object was thrown; it is passed on as is.
            ReportUnhandledException(e.ExceptionObject as Exception);
        }

        private void ReportUnhandledException(Exception e)
        {
            // Wait blocks until the fatal-error entry is written, so it is not lost when Shutdown
            // ends the app.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.FATAL_ERROR, "UnhandledException", 8u, null, (object[])LogOutput.ObjectContainer(e)).Wait();
            // Quit by shutdown method so that the running process will exit surely.
            Shutdown();
        }

        /// <summary>
        /// IMessageDialogListener method
        /// </summary>
        /// <param name="dialogService"></param>
        /// <param name="button"></param>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            // メッセージダイアログのボタン押下時のアクション通知（暫定）
            button.PressedAction();
        }

        private void SetCulture()
        {
            // Only en-GB (LCID 2057) switches the resource culture; every other culture keeps the
            // default resource lookup.
            if (CultureInfo.CurrentCulture.LCID == 2057) // en-GBの場合
            {
                // 現在の資源カタチャーからGBの資源カルチャーに切り替え
                Elravo.UI.Wpf.Properties.Resources.Culture = System.Globalization.CultureInfo.GetCultureInfo("en-GB");
            }
        }
    }
}
