/*
 * Drives the additional-options page that follows installation: running Omnijoin, running
 * diagnosis, a notice about the BOC service, and a simplex/duplex choice. InitPage works out which
 * options to show from MainViewModel.SelectedParam and from whether LinkInfo returns URLs for
 * Omnijoin and diagnosis. ExitPage copies the user's choices back into SelectedParam, adding or
 * removing the "Duplex" entry in SetPrinterParam. VisibilityChange applies the same tests to
 * decide whether the page appears at all, hiding it when none of the three option groups would
 * show. Both Cancel and Close are disabled on this page.
 */
using SetupCommonLib;
using System.Windows;
using UiInfoLib;
using BocSupport = MIB.LorlaTix.BOCServicesSupport;
using System.Windows.Threading;
using System.Diagnostics;

namespace InstUI.ViewModel
{
    /// <summary>
    /// Additional Options(V4.0)
    /// </summary>
    internal class LaunchSettingViewModel : PageViewModelBase
    {
        /// <summary>
        /// Additional Options Page
        ///     Duplex Printing
        ///     Omnijoin Install
        ///     Diagnosis
        /// </summary>

        private bool bocVisibilityFixed = false;

        public LaunchSettingViewModel(Step step)
            : base(step)
        {
            // The close flag inherited from the base class starts cleared for this page.
            _bCloseEnable = false;
        }


        /// <summary>
        /// Hidden until InitPage finds that the printer settings allow a duplex choice.
        /// </summary>
        private Visibility _twoSidePrintVisibility = Visibility.Collapsed;

        private Visibility _ominijoinVisibility;
        public Visibility RunOmnijoinVisibility
        {
            get
            {
                return _ominijoinVisibility;
            }
            set
            {
                _ominijoinVisibility = value;
                this.RaisePropertyChanged("RunOmnijoinVisibility");
            }
        }

        private bool _runOmnijoin = false;
        public bool RunOmnijoin
        {
            get
            {
                return _runOmnijoin;
            }
            set
            {
                _runOmnijoin = value;
                this.RaisePropertyChanged("RunOmnijoin");
            }
        }

        private Visibility _diagnosisVisibility;
        public Visibility RunDiagnosisVisibility
        {
            get
            {
                return _diagnosisVisibility;
            }
            set
            {
                _diagnosisVisibility = value;
                this.RaisePropertyChanged("RunDiagnosisVisibility");
            }
        }

        private bool _runDiagnosis = false;
        public bool RunDiagnosis
        {
            get
            {
                return _runDiagnosis;
            }
            set
            {
                _runDiagnosis = value;
                this.RaisePropertyChanged("RunDiagnosis");
            }
        }
       
        public Visibility TwoSidedPrintVisibility
        {
            get 
            {      
                return _twoSidePrintVisibility; 
            }
            set 
            {
                _twoSidePrintVisibility = value;
                RaisePropertyChanged("TwoSidedPrintVisibility");
            }
        }

        /// <summary>
        /// Duplex and Simplex act as a radio pair, starting on duplex. ExitPage reads only Simplex
        /// to decide what to write.
        /// </summary>
        private bool _duplex = true;
        public bool Duplex
        {
            get
            {
                return _duplex;
            }
            set
            {
                _duplex = value;
                this.RaisePropertyChanged("Duplex");
            }
        }

        private bool _simplex = false;
        public bool Simplex
        {
            get
            {
                return _simplex;
            }
            set
            {
                _simplex = value;
                this.RaisePropertyChanged("Simplex");
            }
        }

        private Visibility _bocServiceCheckVisibility = Visibility.Collapsed;
        public Visibility BOCServiceCheckVisibility
        {
            get
            {
                return _bocServiceCheckVisibility;
            }
            set
            {
                _bocServiceCheckVisibility = value;
                RaisePropertyChanged("BOCServiceCheckVisibility");
            }
        }

        /// <summary>
        /// The command is created on first access and then reused, so repeated bindings share one
        /// instance.
        /// </summary>
        private DelegateCommand _bocMesseageCommand = null;
        public DelegateCommand BOCMessageCommand
        {
            get
            {
                if (_bocMesseageCommand == null)
                {
                    _bocMesseageCommand = new DelegateCommand(ShowBOCSettingMessage);
                }
                return _bocMesseageCommand;
            }
        }

        /// <summary>
        /// The prompt wording depends on the current setParam state. Only a Yes answer calls
        /// SetMibSetParam, and No changes nothing.
        /// </summary>
        private void ShowBOCSettingMessage()
        {
            string resource;
            if (MainViewModel.SelectedParam.setParam)//BOC enable:UI action BOC disable
            {               
                resource = MainViewModel.ResourceProvider.GetResource(ResourceID.OPTION_MSG_BOC_DISABLE);
            }
            else//BOC disable:UI action BOC enable
            {
                resource = MainViewModel.ResourceProvider.GetResource(ResourceID.OPTION_MSG_BOC_ENABLE);
            }
            string resourceTitle = MainViewModel.ResourceProvider.GetResource(ResourceID.MAIN_STR_TITLE);
            if (MessageBox.Show(resource, resourceTitle, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                MainViewModel.SelectedParam.SetMibSetParam();
            }
        }

        /// <summary>
        /// Opens the privacy policy URL in the default browser.
        /// </summary>
        private DelegateCommand _showPrivacyPolicyCommand = null;
        /// <summary>
        /// The command is created lazily like BOCMessageCommand. Any exception from launching the
        /// browser is swallowed, so the command itself never throws.
        /// </summary>
        public DelegateCommand ShowPrivacyPolicyCommand
        {
            get
            {
                if (_showPrivacyPolicyCommand == null)
                {
                    _showPrivacyPolicyCommand = new DelegateCommand(() => {
                        try
                        {
                            Process.Start("https://privacy.example/device-research/privacy/html/index.html");
                        }
                        catch { }
                    });
                }
                return _showPrivacyPolicyCommand;
            }
        }

        /// <summary>
        /// Page initialization and preprocessing
        /// </summary>
        /// <param name="SettingPath"></param>
        /// <Remarks>Called at the beginning of the log for each page process</Remarks>
        public override void InitPage(System.Collections.Generic.Dictionary<string, string> settingPath)
        {
            ExportLog.ExportLogManager.WriteLog(">>>>> Additional Options Page >>>>>");
            // Initialize Omnijoin CheckBox
            bool bocSupport = MainViewModel.SelectedParam.bocSupport == (int)BocSupport.Supported;  
            // The Omnijoin box is ticked by default whenever its URL exists, and is shown only in
            // that case.
            RunOmnijoin = IsOmnijoin();
            // Diagnosis is never offered when BOC is supported; see IsDiagnosis.
            RunDiagnosis = IsDiagnosis(bocSupport);
            RunOmnijoinVisibility = (RunOmnijoin) ? Visibility.Visible : Visibility.Collapsed;
            if (!bocVisibilityFixed) // setup main may be launched many time for many languages. We do not need to update this variable everytime setup main is launched.
            {
                // The BOC notice appears only when BOC is supported and mibSet is true. This
                // instance keeps that result on every later InitPage call.
                BOCServiceCheckVisibility = (bocSupport && MainViewModel.SelectedParam.mibSet) ? Visibility.Visible : Visibility.Collapsed;
                bocVisibilityFixed = true;
            }

            RunDiagnosisVisibility = (RunDiagnosis) ? Visibility.Visible : Visibility.Collapsed;

            TwoSidedPrintVisibility = ShowTwoSidePrintControl() ? Visibility.Visible : Visibility.Collapsed ;
        }

        private bool IsOmnijoin()
        {
            bool isOmnijoin = false;
            // Check Omnijoin URL
            string omnijoinUrl = LinkInfo.GetOmnijoinUrl(MainViewModel.SelectedParam);
            // Only null means unavailable, so an empty URL string still counts as Omnijoin being
            // present.
            if (omnijoinUrl != null)
            {
                isOmnijoin = true;
            }
            return isOmnijoin;
        }

        private bool IsDiagnosis(bool bocSupport)
        {
            // BOC support takes priority, and the diagnosis URL is not even looked up.
            if (bocSupport) 
            {
                return false;
            }

            // Check Diagnosis Download URL
            string diagnosisUrl = LinkInfo.GetDiagnosisURL(MainViewModel.SelectedParam);
            return diagnosisUrl != null;
        }

        private bool ShowTwoSidePrintControl()
        {
            bool visibility = false;

            // All four conditions must hold: CopiedQueue present and 0, and Duplex present and 1.
            // A missing key makes the result false without any indexer lookup, so no exception is
            // thrown.
            if (MainViewModel.SelectedParam.CurrentPrinterParam.ContainsKey("CopiedQueue") && 
                (MainViewModel.SelectedParam.CurrentPrinterParam["CopiedQueue"] == 0) &&
                MainViewModel.SelectedParam.CurrentPrinterParam.ContainsKey("Duplex") &&
                MainViewModel.SelectedParam.CurrentPrinterParam["Duplex"] == 1)
            {
               // Even when the printer supports duplex, the control shows only if addPrintQueue is
               // 1. For example, with CopiedQueue 0, Duplex 1 and addPrintQueue 0, the result is
               // false.
               visibility = (MainViewModel.SelectedParam.addPrintQueue == 1) ? true : false;
            }

            return visibility;
        }
        /// <summary>
        /// Page closing and postprocessing
        /// </summary>
        /// <param name="SettingPath"></param>
        /// <Remarks>Called at the end of the log for each page process</Remarks>
        public override void ExitPage(System.Collections.Generic.Dictionary<string, string> settingPath)
        {
            // Written on every exit, even when the matching option was hidden. In that case the
            // value is whatever InitPage computed.
            MainViewModel.SelectedParam.RunOmnijoin = RunOmnijoin;
            MainViewModel.SelectedParam.RunDiagnosis = RunDiagnosis;

            if (Simplex)//Simplex setting
            {
                // Removing first keeps the following Add from meeting an existing "Duplex" key.
                MainViewModel.SelectedParam.SetPrinterParam.Remove("Duplex");
                //set 0 to simplex
                MainViewModel.SelectedParam.SetPrinterParam.Add("Duplex", 0);
            }
            else
            {
                // If duplex is chosen, or the choice is hidden, any "Duplex" entry is removed
                // rather than set to 1.
                if (MainViewModel.SelectedParam.SetPrinterParam.ContainsKey("Duplex"))
                {
                    MainViewModel.SelectedParam.SetPrinterParam.Remove("Duplex");
                }
            }
        }

        /// <summary>
        /// Determine the release of the "Cancel" button according to the state if can be transformed previous page or not.
        /// </summary>
        /// <returns></returns>
        public override bool CanCancel()
        {
            // Always false, so the user cannot go back from this page.
            return false;
        }

        public override void VisibilityChange(UiSelectedParameter selectedParam)
        {
            base.VisibilityChange(selectedParam);
            // The page's visibility is decided here only once a model dat file is known. Until
            // then it keeps whatever the base call set.
            if (selectedParam.datFilesInfo.ContainsKey("ModelDat"))
            {
                var twoSidedVisible = ShowTwoSidePrintControl();
                bool BOCDiagnosisVisible = true;
                // With BOC supported, the BOC/diagnosis group shows only if mibSet is true.
                // Otherwise it shows only when a diagnosis URL exists. The BOC checks read the
                // selectedParam argument, while the URL lookups and ShowTwoSidePrintControl read
                // MainViewModel.SelectedParam.
                if (selectedParam.bocSupport == (int)BocSupport.Supported)
                {
                    if (!selectedParam.mibSet)
                    {
                        BOCDiagnosisVisible = false;
                    }
                    else
                    {
                        BOCDiagnosisVisible = true;
                    }
                }
                else if (LinkInfo.GetDiagnosisURL(MainViewModel.SelectedParam) == null)
                {
                    BOCDiagnosisVisible = false;
                }

                bool ominijoinVisible = false;
                if (LinkInfo.GetOmnijoinUrl(MainViewModel.SelectedParam) != null)
                {
                    ominijoinVisible = true;
                }

                // For example, BOC supported with mibSet false, no Omnijoin URL and no duplex
                // choice collapses the whole page. Any one visible group keeps it shown.
                if (!ominijoinVisible && !BOCDiagnosisVisible && !twoSidedVisible)
                {
                    this.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.Visibility = Visibility.Visible;
                }
            }
        }
	}
}
