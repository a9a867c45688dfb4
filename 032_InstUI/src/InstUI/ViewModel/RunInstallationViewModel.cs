/*
 * Runs each selected install feature in turn and reports progress to the wizard page. StartProcess
 * launches InstallMain on a BackgroundWorker; progress events update ProgressPercentage, and when
 * the work ends the completion handler executes the main window's Next command to leave the page.
 * SilentPage calls InstallMain directly with no worker, so no progress is reported and exceptions
 * are only logged. Problems are logged and stored in Environment.ExitCode: 4 when Install returns
 * 20, 5 when a feature throws.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;
using InstUI.ExportLog;

namespace InstUI.ViewModel
{
    class RunInstallationViewModel : PageViewModelBase
    {
        /// <summary>
        /// While this worker is busy, CanNext and CanPrevious return false, so navigation waits for
        /// the install to end.
        /// </summary>
        private BackgroundWorker _worker;
        private int _progressPercentage;

        public InstUI.InstViewModel.InstMainViewModel InstView
        {
            get;
            set;
        }

        public RunInstallationViewModel(Step step)
            : base(step)
        {
            using (_worker = new BackgroundWorker())
            {
                _worker.WorkerReportsProgress = true;
                _worker.WorkerSupportsCancellation = true;

                // DoWork runs the install, ProgressChanged copies each report into
                // ProgressPercentage, and RunWorkerCompleted moves the wizard on.
                _worker.DoWork += worker_DoWork;
                _worker.ProgressChanged += worker_ProgressChanged;
                _worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            }

            this._bCloseEnable = false;
        }

        public override void InitPage(Dictionary<string, string> settingPath)
        {
            ExportLogManager.WriteLog(">>>>> Software Installation Page (Run Installation()) >>>>>");
            // Builds <folder of this assembly>\instview\Resource.dat; InstView is created only
            // when that file exists and otherwise stays as it was, and any exception here is
            // swallowed.
            string filepath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"instview\" + "Resource.dat");
            try
            {
                if (File.Exists(filepath))
                {
                    this.InstView = new InstUI.InstViewModel.InstMainViewModel();
                }
            }
            catch
            {

            }
        }

        public override void SilentPage(Dictionary<string, string> settingPath)
        {
            InitPage(settingPath);
            // Runs on the caller's thread; the null worker makes InstallMain skip every progress
            // report and the exception dialog.
            InstallMain(null);
        }

        public override bool CanNext()
        {
            return !_worker.IsBusy;
        }

        public override bool CanPrevious()
        {
            return !_worker.IsBusy;
        }

        public override bool CanCancel()
        {
            // This page never offers cancel, even while idle.
            return false;
        }

        public void StartProcess()
        {
            // A call while the worker is busy is ignored, since RunWorkerAsync throws on a busy
            // worker.
            if (!_worker.IsBusy)
                _worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            // Mainと同じ処理
            int resultCode = 0;
            // resultCode stays 0 whatever happens; install outcomes are carried only by
            // Environment.ExitCode.
            InstallMain(worker);

            // The final report forces 100 because the per-feature steps are integer shares: with 3
            // features each adds 100 / 3 = 33, reaching 99. The one-second sleep keeps the full
            // bar visible before the completion handler moves on.
            worker.ReportProgress(100, "");
            Thread.Sleep(1000);

            // イベントにパラメータを渡したいときには、Resultを使います。
            e.Result = resultCode;
        }


        public void InstallMain(BackgroundWorker worker)
        {
            int progmax = 1;
            // The feature count is the divisor for each progress step; with zero features the loop
            // never runs, so the division is never reached.
            progmax = MainViewModel.SelectedParam.featureSelected.Count;

            // Running programs and the status monitor service are closed first, before any feature
            // is installed; these calls are outside the try block, so an exception here ends the
            // run.
            SoftwareInstallLib.CloseApplication.CloseControlCente4();
            SoftwareInstallLib.CloseApplication.CloseStaturMonitor();
            SoftwareInstallLib.CloseApplication.CloseStaturMonitorDS();
            SoftwareInstallLib.CloseApplication.CloseRendatixHelp(MainViewModel.SelectedParam);
            SoftwareInstallLib.CloseApplication.CloseBrLauncer(MainViewModel.SelectedParam);
            SoftwareInstallLib.CloseApplication.CloseSoftwareUpdateNotification();
            SoftwareInstallLib.CloseApplication.CloseStatusMonitorService();

            SoftwareInstallLib.SoftwareInstallProcessFactory factory = default(SoftwareInstallLib.SoftwareInstallProcessFactory);
            // One factory, built from the selected parameters, creates an installer object for
            // each feature name in the loop.
            factory = new SoftwareInstallLib.SoftwareInstallProcessFactory(MainViewModel.SelectedParam);
            for (int i = 0; i < MainViewModel.SelectedParam.featureSelected.Count; i++)
            {
                try
                {
                    // Only a return of 20 counts as failure; any other value is logged as success.
                    // A failure does not stop the loop, and a later failure or exception
                    // overwrites ExitCode, so the final code reflects the last problem.
                    if (factory.Create(MainViewModel.SelectedParam.featureSelected[i]).Install() == 20)
                    {
                        string msgTitle = MainViewModel.ResourceProvider.GetResource()[ResourceID.MAIN_STR_TITLE];
                        string msg = MainViewModel.ResourceProvider.GetResource()["MSG_ERR_INSTALL"];
                        string msiError = GetMsiErrorCode(MainViewModel.SelectedParam.featureSelected[i]);

                        // Gives, for example, "<error text>" then a new line and "( PrinterDriver
                        // : <code> )", or "( PrinterDriver )" when no error code was found.
                        msg += System.Environment.NewLine + "( " + MainViewModel.SelectedParam.featureSelected[i] + (string.IsNullOrEmpty(msiError) ? string.Empty : (" : " + msiError)) + " )";

                        if (!MainViewModel.SelectedParam.Silent)
                        {
                            System.Windows.Forms.MessageBox.Show(msg, msgTitle);
                        }
                        ExportLogManager.WriteLog("      >>>>INSTALL FAILED : " + MainViewModel.SelectedParam.featureSelected[i] + "  " + msg);
                        //Returns a exit code "INSTALL FAILED"
                        System.Environment.ExitCode = 4;
                    }
                    else
                    {
                        ExportLogManager.WriteLog("      >>>>INSTALL SUCCESS: " + MainViewModel.SelectedParam.featureSelected[i] + "\r\n");
                    }

                    if (worker != null)
                    {
                        // Each finished feature adds one integer share, both when it succeeds and
                        // when it fails.
                        this.ProgressPercentage += (100 / progmax);
                        worker.ReportProgress(this.ProgressPercentage, "");
                    }
                }
                catch (Exception e)
                {
                    // The dialog and progress step happen only with a worker; in the silent path
                    // the exception is just logged.
                    if (worker != null)
                    {
                        System.Windows.MessageBox.Show(e.Message, MainViewModel.SelectedParam.featureSelected[i]);
                        this.ProgressPercentage += (100 / progmax);
                        worker.ReportProgress(this.ProgressPercentage, "");
                    }

                    ExportLogManager.WriteLog(@"      !!!ERROR!!! " + MainViewModel.SelectedParam.featureSelected[i] + " " + e.Message + "\r\n");
                    //Returns a exit code "ERROR"
                    System.Environment.ExitCode = 5;
                }
            }
        }

        private string GetMsiErrorCode(string featureName)
        {
            SetupCommonLib.ConfigFileInfo configFileInfo = new SetupCommonLib.ConfigFileInfo();
            configFileInfo.AddUiSelectedParameterInfo(MainViewModel.SelectedParam);

            // Gives SOFTWARE\Rendatix\msiError\<Company>\<feature>, where Company is read from the
            // Series section of the config built from the selected parameters.
            string regBase = System.IO.Path.Combine(@"SOFTWARE\Rendatix\msiError\", configFileInfo["Series", "Company"], featureName);
            if (string.Equals(featureName, "PrinterDriver", StringComparison.OrdinalIgnoreCase)
                || string.Equals(featureName, "ScannerDriver", StringComparison.OrdinalIgnoreCase)
                 || string.Equals(featureName, "ScannerDriver64", StringComparison.OrdinalIgnoreCase)
                  || string.Equals(featureName, "PortDriver", StringComparison.OrdinalIgnoreCase)
                   || string.Equals(featureName, "PsDriver", StringComparison.OrdinalIgnoreCase))
            {
                // Only the five driver features, matched case-insensitively, get the SeriesID
                // segment; an empty SeriesID leaves the path as it was, because Path.Combine skips
                // an empty segment.
                regBase = System.IO.Path.Combine(regBase, string.IsNullOrEmpty(configFileInfo["Series", "SeriesID"]) ? string.Empty : configFileInfo["Series", "SeriesID"]);
            }

            // Reads the ErrorCode value under HKEY_LOCAL_MACHINE; a null or empty result makes the
            // caller leave the code out of the message.
            return SetupCommonLib.HandleRegistry.GetLocalMachineRegistryValue<string>(regBase, "ErrorCode");
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.ProgressPercentage = e.ProgressPercentage;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both branches execute the Next command; the only difference is that an exception
            // thrown from DoWork is shown in a message box first.
            if (e.Error != null)
            {
                System.Windows.MessageBox.Show(e.Error.Message);
                DelegateCommand command = ((MainWindow)System.Windows.Application.Current.MainWindow).Next.Command as DelegateCommand;
                command.Execute();
                command.RaiseCanExecuteChanged();
            }
            else
            {
                //func to go next pages  
                DelegateCommand command = ((MainWindow)System.Windows.Application.Current.MainWindow).Next.Command as DelegateCommand;
                command.Execute();
                command.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Every set raises PropertyChanged, even when the value is unchanged, so a bound progress
        /// bar always refreshes.
        /// </summary>
        public int ProgressPercentage
        {
            get
            {
                return this._progressPercentage;
            }

            set
            {
                this._progressPercentage = value;
                this.RaisePropertyChanged("ProgressPercentage");

            }
        }
    }
}
