/*
 * Starts the installer UI as a single instance that must run from under the 32-bit Program Files
 * folder with administrator rights, and otherwise exits with a code from ErrorCode. Device and
 * mode settings are read first from an InstUI.ini beside the executable and then from command-line
 * switches, which override the file, into static MainViewModel state. When silent or easy-setup
 * mode is requested with a model name, the pages are filled without showing the window, an
 * optional Aviata step may run, and the app shuts down; otherwise the main window is shown. A
 * named mutex taken at startup is released on exit, and unhandled dispatcher exceptions are logged
 * and end the process with their own code.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using InstUI.ViewModel;
using InstUI.ExportLog;
using OptionalSoftwareLibrary;
using SetupCommonLib;

using UiInfoLib;

namespace InstUI
{
    /// <summary>
    /// Application.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Named system-wide mutex, created without initial ownership, so a second copy of the
        /// program finds it already held and exits; ownership is taken in Application_Startup and
        /// released in Application_Exit.
        /// </summary>
        private Mutex mutex = new Mutex(false,"InstUI");
        /// <summary>
        /// Process exit codes passed to Shutdown; members take the implicit values 0 to 5 in order,
        /// so INSTUI_ADMIN_ERR is 1, INSTUI_MUTEXT_ERR is 2 and INSTUI_EXCEPTION_ERR is 3.
        /// </summary>
        public enum ErrorCode
        {
            INSTUI_SUCCESS = 0,
            INSTUI_ADMIN_ERR,
            INSTUI_MUTEXT_ERR,
            INSTUI_EXCEPTION_ERR,
            INSTUI_RUN_INSTALL_ERR,
            INSTUI_RUN_INSTALL_EXCEPTION_ERR
        }

        /// <summary>
        /// Decides between refusing to start, running a silent install, or showing the main window;
        /// ini values are applied before command-line arguments, so the arguments win when both set
        /// the same field.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            string startDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            String programFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            // The trailing separator makes the prefix test below exact: without it, a start folder
            // such as C:\Program Files (x86)Other would also match C:\Program Files (x86).
            if (!programFilesX86.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                programFilesX86 += Path.DirectorySeparatorChar;
            }
            // WaitOne with a zero timeout does not block and fails at once if another instance
            // holds the mutex. Both checks share one condition, so a second instance and a copy
            // started outside Program Files (x86) both end in the mutex error branch.
            if (mutex.WaitOne(0, false) == true && startDirectory.StartsWith(programFilesX86, StringComparison.OrdinalIgnoreCase))
            {
                #region GUIモード起動
                //起動時に管理者権限があるか確認する
                AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
                // The cast relies on the principal policy set just above, which makes
                // Thread.CurrentPrincipal a WindowsPrincipal for the current user.
                if (((WindowsPrincipal)Thread.CurrentPrincipal).IsInRole(WindowsBuiltInRole.Administrator))
                {
                    MainWindow window = new MainWindow();
                    bool silent = false;
                    bool easySetup = false;
                    MainViewModel viewModel = new MainViewModel();

                    //画面閉じるイベント
                    viewModel.RequestClose += (s, args) =>
                    {
                        // Closing on the view model's request also writes the end log marker, the
                        // same marker the silent path writes before shutting down.
                        window.Close();
                        ExportLogManager.WriteLog("**************** Debug Write End ******************");
                    };
                    //Silent設定ファイル読込
                    string iniFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "InstUI.ini");
                    // A missing file is allowed: all settings then come from arguments or keep
                    // their defaults. Empty values are skipped so they do not overwrite anything.
                    if (File.Exists(iniFilePath))
                    {
                        IniFile ini = new IniFile(iniFilePath);
                        string modelName = ini["Option", "Model"];
                        if (!string.IsNullOrEmpty(modelName))
                        {
                            MainViewModel.SilentDevice.modelName = modelName;
                        }
                        string language = ini["Option", "Language"];
                        if (!string.IsNullOrEmpty(language))
                        {
                            MainViewModel.SilentLang = language;
                        }
                        string nodename = ini["Option", "NodeName"];
                        if (!string.IsNullOrEmpty(nodename))
                        {
                            MainViewModel.SilentDevice.nodeName = nodename;
                        }
                        string ip = ini["Option", "IPAddress"];
                        if (!string.IsNullOrEmpty(ip))
                        {
                            MainViewModel.SilentDevice.ipAddress = ip;
                        }
                        // Only the value 1 turns the mode on; any other text leaves it off. Silent
                        // and EasySetup both set viewModel.silent, while the local flags keep them
                        // apart for the choice made later.
                        if (string.Equals(ini["Option", "Silent"], "1", StringComparison.OrdinalIgnoreCase))
                        {
                            silent = true;
                            viewModel.silent = true;
                        }
                        if (string.Equals(ini["Option", "EasySetup"], "1", StringComparison.OrdinalIgnoreCase))
                        {
                            easySetup = true;
                            viewModel.silent = true;
                        }
                        string usbPort = ini["Option", "UsbPort"];
                        if (!string.IsNullOrEmpty(usbPort))
                        {
                            MainViewModel.SilentDevice.usbPort = usbPort;
                        }
                        string serial = ini["Option", "Serial"];
                        if (!string.IsNullOrEmpty(serial))
                        {
                            MainViewModel.SilentDevice.serialNumber = serial;
                        }
                        string mac = ini["Option", "MacAddress"];
                        if (!string.IsNullOrEmpty(mac))
                        {
                            MainViewModel.SilentDevice.macAddress = mac;
                        }
                    }
                    //起動引数にデバイス情報が存在する場合は、起動引数を優先する。
                    foreach (String arg in e.Args)
                    {
                        ExportLogManager.WriteLog("Command : " + arg);
                        // Each argument is tested against the prefixes in this order, and only the
                        // first match is applied. A bare /Silent yields an empty string, which
                        // still counts as a match because only null means no match.
                        if (ParseCommand(arg, "/Model=") != null)
                        {
                            MainViewModel.SilentDevice.modelName = ParseCommand(arg, "/Model=");
                        }
                        else if (ParseCommand(arg, "/NodeName=") != null)
                        {
                            MainViewModel.SilentDevice.nodeName = ParseCommand(arg, "/NodeName=");
                        }
                        else if (ParseCommand(arg, "/IPAddress=") != null)
                        {
                            MainViewModel.SilentDevice.ipAddress = ParseCommand(arg, "/IPAddress=");
                        }
                        else if (ParseCommand(arg, "/Language=") != null)
                        {
                            MainViewModel.SilentLang = ParseCommand(arg, "/Language=");
                        }
                        else if (ParseCommand(arg, "/Silent") != null)
                        {
                            silent = true;
                            viewModel.silent = true;
                        }
                        else if (ParseCommand(arg, "/Serial=") != null)
                        {
                            MainViewModel.SilentDevice.serialNumber = ParseCommand(arg, "/Serial=");
                        }
                        else if(ParseCommand(arg, "/EasySetup") != null)
                        {
                            easySetup = true;
                            viewModel.silent = true;
                        }
                        else if (ParseCommand(arg, "/UsbPort=") != null)
                        {
                            MainViewModel.SilentDevice.usbPort = ParseCommand(arg, "/UsbPort=");
                        }
                        else if (ParseCommand(arg, "/MacAddress=") != null)
                        {
                            MainViewModel.SilentDevice.macAddress = ParseCommand(arg, "/MacAddress=");
                        }
                    }
                    window.DataContext = viewModel;
                    //サイレントインストール実行
                    if ((silent || easySetup) && !string.IsNullOrEmpty(MainViewModel.SilentDevice.modelName))
                    {
                        //設定ファイルと起動引数からサイレントと判断した場合
                        if (string.IsNullOrEmpty(MainViewModel.SilentDevice.ipAddress) && string.IsNullOrEmpty(MainViewModel.SilentDevice.nodeName))
                        {
                            // No IP address and no node name means USB; in the other branch the
                            // USB port is cleared so a network install carries no port value.
                            MainViewModel.SelectedParam.Interface = 1;      //USB
                        }
                        else
                        {
                            //IPアドレス又はノード名が入っていたらネットワークとする
                            MainViewModel.SelectedParam.Interface = 2;      //Network
                            MainViewModel.SilentDevice.usbPort = string.Empty;
                        }

                            MainViewModel.SelectedParam.deviceInfo = MainViewModel.SilentDevice;
                        // If both flags are set, easy setup takes precedence and silent is not
                        // copied into SelectedParam.
                        if (easySetup)
                        {
                            MainViewModel.SelectedParam.easySetup = easySetup;
                        }
                        else if (silent)
                        {
                            MainViewModel.SelectedParam.silent = silent;
                        }
                        //NOTE:←best、兼用機の場合サイレントならAviata除外したいので苦肉の策ですが。。アプリ側で除外
                        if (MainViewModel.SelectedParam.GetSilentType() == UiSelectedParameterConstants.SilentType.TYPE_SILENT)
                        {
                            // When GetSilentType reports TYPE_SILENT, runAviata is cleared so the
                            // Aviata step below is skipped.
                            MainViewModel.SelectedParam.runAviata = false;
                        }

                        //機種指定モードなので、InstallSetupInfo.xmlから型番を作成する。
                        for (int i = 0; i < viewModel.Pages.Count; i++)
                        {
                            // Each page fills its selections from the settings path dictionary
                            // instead of user input, since the window is never shown in this mode.
                            viewModel.Pages[i].SilentPage(MainViewModel.SettingPathDictionary);
                        }
                        //サイレントインストール実行
                        if (MainViewModel.SelectedParam.runAviata && OptionalSoftwareLibrary.Aviata.IsExistAviataModules())
                        {
                            // A failure code or exception from Aviata.Run is only logged; the
                            // silent path still closes and shuts down afterwards.
                            try
                            {
                                OptionalSoftwareLibrary.Aviata.ErrorCode ret = OptionalSoftwareLibrary.Aviata.Run(MainViewModel.SelectedParam);
                                if (ret != OptionalSoftwareLibrary.Aviata.ErrorCode.AVIATA_SUCCESS)
                                {
                                    ExportLogManager.WriteLog("Aviata.Run fail.");
                                    ExportLogManager.WriteLog("ErrorCode:" + ret.ToString());
                                }
                            }
                            catch (Exception ex)
                            {
                                ExportLogManager.WriteLog("Aviata.Run fail.");
                                ExportLogManager.WriteLog(ex.ToString());
                            }
                        }
                        window.Close();
                        ExportLogManager.WriteLog("**************** Debug Write End ******************");
                        // Shutdown uses the current Environment.ExitCode rather than an ErrorCode
                        // value, and the return keeps the window from being shown.
                        this.Shutdown(Environment.ExitCode);
                        return;
                    }
                    window.Show();
                }
                else
                {
                    //翻訳リソース取得
                    LangResourceProvider resource = Current.Resources["ResourceProvider"] as LangResourceProvider;
                    //リソース言語変更
                    resource.ChangeCulture(Thread.CurrentThread.CurrentCulture.LCID);

                    // Messages come from the language resource after it is switched to the current
                    // thread's culture, so the administrator error appears in that culture's
                    // language.
                    string strError = resource.GetResource()["MSG_ERR_ADMIN"];
                    string strTitle = resource.GetResource()["MAIN_STR_TITLE"];

                    MessageBox.Show(strError, strTitle);
                    // The mutex is still held here and is released by Application_Exit.
                    Current.Shutdown((int)ErrorCode.INSTUI_ADMIN_ERR);
                #endregion
                }
            }
            else
            {
                // Closing and nulling the mutex makes Application_Exit skip ReleaseMutex for this
                // path.
                mutex.Close();
                mutex = null;
                this.Shutdown((int)ErrorCode.INSTUI_MUTEXT_ERR);
            }
        }

        /// <summary>
        /// アプリケーション実行中、補足されない例外が発生した
        /// 時に発生するイベントハンドラ。
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled stops WPF's default crash handling, so this handler
            // decides the exit code.
            e.Handled = true;

            // Both checks are needed: MainWindow may be unset early in startup, and it may hold a
            // Window of another type.
            if (App.Current.MainWindow != null)
            {    
                MainWindow mainWindow = App.Current.MainWindow as MainWindow;
                if (mainWindow != null)
                {
                    mainWindow.UsererCancel = false;
                }
            }
            // Logging is wrapped so that a failure to write the log cannot stop the shutdown
            // below, which exits with INSTUI_EXCEPTION_ERR (3).
            try
            {
                ExportLogManager.WriteLog(e.Exception.ToString());
            }
            catch
            {
            }
            Current.Shutdown((int)ErrorCode.INSTUI_EXCEPTION_ERR);
        }

        /// <summary>
        /// Returns null when either string is empty or the search text does not occur,
        /// case-insensitively, anywhere in the command; otherwise returns everything after the
        /// first SearchCommand.Length characters. For example, /nodename=PC1 with /NodeName= gives
        /// PC1.
        /// </summary>
        string ParseCommand(string CommandString, string SearchCommand)
        {
            string ReturnValue = null;

            if (string.IsNullOrEmpty(CommandString) == false
               && string.IsNullOrEmpty(SearchCommand) == false
               && CommandString.IndexOf(SearchCommand, StringComparison.OrdinalIgnoreCase) != -1)
            {
                ReturnValue = CommandString.Substring(SearchCommand.Length);
            }
            return ReturnValue;
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            // mutex is null only when startup took the mutex-error branch; in every other path
            // this process acquired it in Application_Startup, so it is released before closing.
            if (mutex != null)
            {
                mutex.ReleaseMutex();
                mutex.Close();
            }
        }
    }

}
