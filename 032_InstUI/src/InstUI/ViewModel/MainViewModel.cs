/*
 * Drives the installer wizard. The constructor starts the export log, records folder access rules,
 * picks the UI language, reads InstUI.ini, adjusts TLS settings on older systems, builds the
 * ordered page and step lists, and shows the first page. Pages are shown one at a time through
 * CurrentPage. The Next, Back and Cancel commands move through Pages by each page's step counts,
 * skip pages whose VisibilityJudge returns false, and raise RequestClose when moving past the end
 * or on cancel. INI settings and the user's choices live in static fields, chiefly SelectedParam
 * and SettingPathDictionary, which the pages read.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading;
using System.Reflection;
using SetupCommonLib;
using SearchDeviceLib;
using UiInfoLib;
using System.ServiceProcess;
using InstUI.ExportLog;
using FirmwareUpdateCheckLib;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;
using InstUI.ViewModel;


namespace InstUI.ViewModel
{
    /// <summary>
    /// MainViewModel 
    /// </summary>
    class MainViewModel : NotificationObject
    {
        public bool silent; //SilentMode

        /// <summary>
        /// Reached statically by every page. The constructor sets its language, OEM flag and empty
        /// feature and file collections before the pages are created.
        /// </summary>
        public static UiInfoLib.UiSelectedParameter SelectedParam = new UiInfoLib.UiSelectedParameter();
        /// <summary>
        /// Maps each key of the SettingFolder section to an absolute folder under the program's own
        /// folder. GetSetting sets it, and it is passed to each page's InitPage and ExitPage.
        /// </summary>
        public static Dictionary<string, string> SettingPathDictionary; 

        public static LangResourceProvider ResourceProvider;

        public static class InConstants
        {
            // common
            public const string INSTUI_INI = "InstUI.ini";
            public const string SECTION_SETTINGFOLDER = "SettingFolder";
            public const string SECTION_SETTING = "Setting";
            public const string SECTION_ADDSOFT = "AdditionalSoft";            
            public const string KEY_INTERFACE = "Interface";
            public const string WLAN_OPTION = "WlanOption";
            public const string KEY_LANGUAGE = "lang";
            public const string KEY_MODEL = "model";
            public const string KEY_SERIES = "series";
            public const string KEY_EXCEPTION = "exception";
            public const string KEY_LICENSE = "license";
            public const string SETTINGFILE_EXTENTION = ".dat";
            /// <summary>
            /// Builds a wildcard pattern from the extension, giving "*.dat" for matching setting
            /// files in a folder.
            /// </summary>
            public const string ENUMRATE_SETTINGFILE_ARG = "*" + MainViewModel.InConstants.SETTINGFILE_EXTENTION;
        }

        // Silent. install
        public static SearchDeviceLib.DeviceInfo SilentDevice = new SearchDeviceLib.DeviceInfo();
        public static string SilentLang = null;

        /// <summary>
        /// Read from the Interface key of the Setting section. CreatePages compares it with
        /// InstallableInterface.IF_USB to decide whether the interface selection page appears.
        /// </summary>
        public static int InstallableIF = 0;
        /// <summary>
        /// Parsed from the WlanOption key of the Setting section; set to 0 when that key is empty.
        /// </summary>
        public static int WlanOption = 0;

        /// <summary>
        /// in mainview create pages.
        /// 
        /// </summary>
        public MainViewModel()
        {
            // The log manager is initialized first so that every later step of construction,
            // including the folder access dumps, can write to it.
            InstUI.ExportLog.ExportLogManager.InitializeExportLogManager();

            InstUI.ExportLog.ExportLogManager.WriteLog("");
            InstUI.ExportLog.ExportLogManager.WriteLog("**************** Debug Write Start ****************");
            InstUI.ExportLog.ExportLogManager.WriteLog("    Copyright (C) 2014 Northwind Corp.");
            InstUI.ExportLog.ExportLogManager.WriteLog("***************************************************");

            // Folder Security
            string ProgramDataPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Northwind");
            // Each of these calls logs the access rules of a folder if it exists. A missing folder
            // is skipped and any error is logged, so construction continues either way.
            FolderSecurityLog(ProgramDataPath);
            string ProgramDataLogPath = System.IO.Path.Combine(ProgramDataPath, "EvvaVel");
            FolderSecurityLog(ProgramDataLogPath);
            string ProgramFilesPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), "Northwind");
            FolderSecurityLog(ProgramFilesPath);

   
            //LangageID Initialize
            SelectedParam.langID = Thread.CurrentThread.CurrentCulture.LCID;
           
            // Langage Select, create resource provider
            ResourceProvider = Application.Current.Resources["ResourceProvider"] as LangResourceProvider;
            // The starting language is the current thread culture's LCID. The provider must be
            // declared in application resources under this key, or the as-cast yields null and
            // ChangeCulture throws.
            ResourceProvider.ChangeCulture(SelectedParam.langID);
      

            // get setting file name and downlode folder. 
            GetSetting();
            // GetSetting has already filled SettingPathDictionary and InstallableIF at this point.
            // GetOem and CreatePages read those values, so this order must be kept.
            SetSecurityProtocol();
                        
            // oem
            SelectedParam.Oem = GetOem();            
            // These collections start empty before any page is created.
            SelectedParam.featureSelected = new List<string>();
            SelectedParam.datFilesInfo = new Dictionary<string, string>();
            // InstallPages
            CreatePages();

            // Initialize to ChosePageOfTheFirst time.
            CurrentPage = Pages[0];
            
        }

        /// <summary>
        /// On finalization, clears the page list and the static ResourceProvider reference.
        /// </summary>
        ~MainViewModel()
        {
            if (Pages != null)
                Pages.Clear();

            if (ResourceProvider != null)
                ResourceProvider = null;

        }

        /// <summary>
        /// Get setting
        /// </summary>
        public void GetSetting()
        {
           
            // The INI file is looked for beside the executing assembly, not in the working
            // directory.
            string TopFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string InstallerIniPath = Path.Combine(TopFolder, MainViewModel.InConstants.INSTUI_INI);
           // Get Section 

            if (File.Exists(InstallerIniPath))
            {
                // Each call replaces any previous dictionary with a new one.
                SettingPathDictionary = new Dictionary<string, string>();

                IniFile Iniclass = new IniFile(InstallerIniPath);
                Dictionary<string, string> SettingDirList = Iniclass.EnumKeyValues(MainViewModel.InConstants.SECTION_SETTINGFOLDER);
                foreach (string KeyValue in SettingDirList.Keys)
                {
                    // Relative folder names from the INI file become absolute: a value "Series"
                    // becomes "<program folder>\Series".
                    SettingPathDictionary.Add(KeyValue, Path.Combine(TopFolder, SettingDirList[KeyValue]));
                }


                // Enbale INstall Interface.-1:usb,2:wlan,3:lan.
                if (!Iniclass[MainViewModel.InConstants.SECTION_SETTING, MainViewModel.InConstants.KEY_INTERFACE].Equals(String.Empty))
                {
                    // int.Parse throws FormatException if the value is not a number. An empty
                    // value shows a message box instead and leaves InstallableIF as it was.
                    InstallableIF = int.Parse(Iniclass[MainViewModel.InConstants.SECTION_SETTING, MainViewModel.InConstants.KEY_INTERFACE]);
                }
                else
                {
                    MessageBox.Show("GetKeyError(Interface)");
                }

                SelectedParam.addSoftware = new List<string>();
                Dictionary<string, string> addSoftware = Iniclass.EnumKeyValues(MainViewModel.InConstants.SECTION_ADDSOFT);
               if (addSoftware.Count!=0)
                {
                    foreach (string key in addSoftware.Keys)
                    {
                        // Only entries whose value is "1" are enabled: with entries A=1 and B=0
                        // the list holds just A.
                        if (String.Equals("1", addSoftware[key], StringComparison.OrdinalIgnoreCase))
                        {
                            SelectedParam.addSoftware.Add(key);
                        }
                    }
                }
                else
                { 
                    // An empty or missing AdditionalSoft section falls back to two built-in
                    // entries.
                    SelectedParam.addSoftware.Add("PaperPort14");
                    SelectedParam.addSoftware.Add("PageManager9");
                }
                
                if (!Iniclass[MainViewModel.InConstants.SECTION_SETTING, MainViewModel.InConstants.WLAN_OPTION].Equals(String.Empty))
                {
                    // WLAN_Option.ini setting is Export-Include,Manual.
                    WlanOption = int.Parse(Iniclass[MainViewModel.InConstants.SECTION_SETTING, MainViewModel.InConstants.WLAN_OPTION]);   
                }
                else
                {
                    WlanOption = 0; //disable
                }

            }
            else
            {
                // Without the INI file setup cannot continue; the exception leaves MainViewModel's
                // constructor.
                throw new FileNotFoundException();
            }
        }


        /// <summary>
        /// Reads the first file returned from the series folder as an INI file. Returns true when
        /// that file's Series section has Oem equal to "1", ignoring case. An empty folder gives
        /// false, and a missing folder makes Directory.GetFiles throw.
        /// </summary>
        private bool GetOem()
        {
            bool ret = false;

            //iniファイル格納フォルダ
            string Series_ini_path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), SettingPathDictionary["series"]);

            string[] SeriesFiles = Directory.GetFiles(Series_ini_path);
            if (SeriesFiles != null)
            {
                if (SeriesFiles.Length > 0)
                {
                    // GetFiles returns full paths, and Path.Combine returns its second argument
                    // unchanged when that argument is rooted, so this opens the listed file
                    // itself.
                    IniFile iniclass = new IniFile(System.IO.Path.Combine(Series_ini_path, SeriesFiles[0]));

                    if (string.Equals(iniclass["Series", "Oem"], "1", StringComparison.OrdinalIgnoreCase))
                    {
                        ret = true;
                    }

                }
            }

            return ret;
        }




        #region CurrentPage

        /// <summary>
        /// CommonViewModel
        /// </summary>
        private PageViewModelBase _currentPage;
        public PageViewModelBase CurrentPage
        {
            get
            {
                return _currentPage;
            }
            private set
            {
                // The first assignment, from the constructor, finds no current page, so no step is
                // reset.
                if (CurrentPage != null)
                {
                    // Several pages share one Step, so moving between them resets that step and
                    // then highlights it again.
                    CurrentPage.step.SetColor(Colors.White, 0.0);
                    CurrentPage.step.TextWeight = FontWeights.Normal;
                }

                _currentPage = value;

                CurrentPage.step.SetColor(Color.FromArgb(255, 64, 64, 64), 1.0);
                CurrentPage.step.TextWeight = FontWeights.Bold;
                // Every page change, forward or back, runs the new page's InitPage here.
                CurrentPage.InitPage(MainViewModel.SettingPathDictionary);
                RaisePropertyChanged("CurrentPage");
                // NextButtonContent depends on the current index, so it is announced again
                // together with CurrentPage.
                RaisePropertyChanged("NextButtonContent");
            }
        }

        public int CurrentPageIndex
        {
            get
            {
                // Linear search of Pages; returns -1 if CurrentPage is not in the list.
                return Pages.IndexOf(CurrentPage);
            }
        }

        public string NextButtonContent
        {
            get
            {
                // Example: with twelve pages the last index is 11, so page 11 shows the finish
                // text and every earlier page shows the next text.
                if (CurrentPageIndex == (Pages.Count - 1))
                {
                    return ResourceProvider.GetResource()[ResourceID.FINISH];
                }
                return ResourceProvider.GetResource()[ResourceID.NEXT];
            }
        }

        #endregion // CurrentPage

        #region MovePreviousCommand

        private DelegateCommand _movePreviousCommand;

        public DelegateCommand MovePreviousCommand
        {
            get
            {
                if (this._movePreviousCommand == null)
                {
                    // Created on first access and then reused, so bindings keep the same command
                    // object and its can-execute predicate.
                    this._movePreviousCommand = new DelegateCommand(() => MoveToPreviousPage(), () => this.CanMoveToPreviousPage
                    );
                }

                return this._movePreviousCommand;
            }
        }

        private bool CanMoveToPreviousPage
        {
            get
            {               
                // Back is allowed on any page except the first, when the page itself permits it
                // and no installation page lies directly behind it or behind it through hidden
                // pages.
                return 0 < this.CurrentPageIndex && CurrentPage.CanPrevious() && this.CanCancelInstalledFirstPage(this.CurrentPageIndex);
            }
        }

        private void MoveToPreviousPage()
        {
            // PreviousStepCount lets a page jump back several entries: with index 5 and a count of
            // 2, the target is index 3.
            this.CurrentPage = Pages[this.CurrentPageIndex - this.CurrentPage.PreviousStepCount];

            // A hidden target is passed over by repeating the move from it, so consecutive hidden
            // pages are all skipped.
            if (!this.CurrentPage.VisibilityJudge(SelectedParam))
            {
                MoveToPreviousPage();           
            }
            CurrentPage.InitPage(MainViewModel.SettingPathDictionary);
            InstUI.ExportLog.ExportLogManager.WriteLog("<<<<< pressed the [BACK] button. <<<<<");
        }
        /// <summary>
        /// Walks back from index. Returns false when the page just before it is a
        /// RunInstallationViewModel, and recurses past hidden predecessors. Returns true at the
        /// first visible page that is not an installation page, or at index 0. So the page right
        /// after the installation, or one separated from it only by hidden pages, cannot go back.
        /// </summary>
        private bool CanCancelInstalledFirstPage(int index)
        {
            Boolean temp = true;
            if (index > 0)
            {
                if (Pages[index - 1] is RunInstallationViewModel)
                {
                    temp = false;
                }
                else if (Pages[index - 1].VisibilityJudge(SelectedParam) == false)
                {
                    temp = CanCancelInstalledFirstPage(index - 1);
                }
            }
            return temp;
        }

        #endregion // MovePreviousCommand

        #region MoveNextCommand

        private DelegateCommand _moveNextCommand;

        public DelegateCommand MoveNextCommand
        {
            get
            {
                if (this._moveNextCommand == null)
                {
                    this._moveNextCommand = new DelegateCommand(() => MoveToNextPage(), () => this.CanMoveToNextPage);
                }

                return this._moveNextCommand;
            }
        }

        private bool CanMoveToNextPage
        {
            get
            {
                return CurrentPage.CanNext();
            }
        }

        private void MoveToNextPage()
        {
            // With twelve pages and NextStepCount 1, indices 0 to 10 advance and index 11 closes
            // the wizard; a larger step count ends the wizard sooner.
            if (this.CurrentPageIndex < (Pages.Count - this.CurrentPage.NextStepCount) )
            {
               
                // ExitPage runs on the page being left, before the index changes. When the target
                // is hidden, the recursive call also runs ExitPage on that hidden page.
                this.CurrentPage.ExitPage(MainViewModel.SettingPathDictionary);

                if (CurrentPage is RunInstallationViewModel)
                {
                    // After leaving the installation page, every page recomputes its visibility
                    // from SelectedParam before the next target is judged.
                    for (int k = 0; k < Pages.Count; k++)
                    {
                        Pages[k].VisibilityChange(SelectedParam);

                    }

                }

                this.CurrentPage = Pages[this.CurrentPageIndex + this.CurrentPage.NextStepCount];

                if (!this.CurrentPage.VisibilityJudge(SelectedParam))
                {
                    MoveToNextPage();                    
                }
            }
            else
            {
                // Moving past the last reachable page ends the wizard through the same close
                // request that Cancel uses.
                OnRequestClose(); 
            }
        }

        #endregion // MoveNextCommand

        #region CancelCommand

        private DelegateCommand _cancelCommand;

        public DelegateCommand CancelCommand
        {
            get
            {
                if (this._cancelCommand == null)
                {
                    this._cancelCommand = new DelegateCommand(() => Cancel(), () => this.CanCancelPage);
                }

                return _cancelCommand;
            }
        }

        private bool CanCancelPage
        {
            get
            {
                return CurrentPage.CanCancel();
            }
        }

        private void Cancel()
        {
            this.OnRequestClose();
        }

        #endregion // CancelCommand

        #region RequestClose

        public event EventHandler RequestClose;
       
        private void OnRequestClose()
        {
            if (this.RequestClose != null)
            {
                this.RequestClose(this, EventArgs.Empty);
            }
        }

        #endregion // RequestClose

        #region Pages

        /// <summary>
        /// for change current first to next
        /// </summary>
        public ObservableCollection<PageViewModelBase> Pages
        {
            get;
            set;
        }

        /// <summary>
        /// One entry per wizard step; one step can stand for several pages.
        /// </summary>
        public ObservableCollection<Step> Steps
        {
            get;
            set;
        }


        /// <summary>
        /// Adds pages in wizard order and steps in the same order. The connection step covers the
        /// interface, driver store and device connection pages; device selection and options each
        /// cover two pages. When InstallableIF equals IF_USB, the interface page is left out and
        /// SelectedParam.Interface is set to USB directly, giving eleven pages instead of twelve.
        /// </summary>
        private void CreatePages()
        {
            List<Step> steps = new List<Step>();
            List<PageViewModelBase> pages = new List<PageViewModelBase>();

            Step langStep = new Step(ResourceID.STEP_LANGSELECT);
            steps.Add(langStep);
            LanguageSelectViewModel langSelectVM = new LanguageSelectViewModel(langStep);
            pages.Add(langSelectVM);

            Step licenseStep = new Step(ResourceID.STEP_LICENSE);
            steps.Add(licenseStep);
            LicenseAgreementViewModel licenseAgreementVM = new LicenseAgreementViewModel(licenseStep);
            pages.Add(licenseAgreementVM);

            Step permitStep = new Step(ResourceID.STEP_CONNECT);
            steps.Add(permitStep);
            if (MainViewModel.InstallableIF != (int)InstallableInterface.IF_USB)
            {
                InterfaceSelectViewModel IFSelectVM = new InterfaceSelectViewModel(permitStep);
                pages.Add(IFSelectVM);               
            }
            else
            {
                SelectedParam.Interface = (int)InstallableInterface.IF_USB;
            }

            DriverStoreViewModel DrvsViewModel = new DriverStoreViewModel(permitStep);
            pages.Add(DrvsViewModel);

            DeviceConnectViewModel deviceConnectVM = new DeviceConnectViewModel(permitStep);
            pages.Add(deviceConnectVM);

            Step deviceSelectStep = new Step(ResourceID.STEP_DEVICESELECT);
            steps.Add(deviceSelectStep);

            DeviceSelectViewModel deviceSelectVM = new DeviceSelectViewModel(deviceSelectStep);
            pages.Add(deviceSelectVM);

            FeatureSelectViewModel featureSelectVM = new FeatureSelectViewModel(deviceSelectStep);
            pages.Add(featureSelectVM);


            Step installStep = new Step(ResourceID.STEP_INSTALL);
            steps.Add(installStep);
            RunInstallationViewModel runInstallVM = new RunInstallationViewModel(installStep);
            pages.Add(runInstallVM);

            Step additionalSoftStep = new Step(ResourceID.STEP_ADDSOFT);
            steps.Add(additionalSoftStep);
            AdditionalSoftwareViewModel additionalSoftVM = new AdditionalSoftwareViewModel(additionalSoftStep);
            pages.Add(additionalSoftVM);

            Step optionStep = new Step(ResourceID.STEP_OPTION);
            steps.Add(optionStep);
            CutPrintGuideViewModel cutPrintGuideVM = new CutPrintGuideViewModel(optionStep);
            pages.Add(cutPrintGuideVM);

            LaunchSettingViewModel lAunchSettingVM = new LaunchSettingViewModel(optionStep);
            pages.Add(lAunchSettingVM);

            Step completeStep = new Step(ResourceID.STEP_COMPLETE);
            steps.Add(completeStep);
            CompletedInstallationViewModel completedInstallVM = new CompletedInstallationViewModel(completeStep);
            pages.Add(completedInstallVM );

            this.Pages = new ObservableCollection<PageViewModelBase>(pages);
            this.Steps = new ObservableCollection<Step>(steps);
       
        }

        #endregion // Pages

        #region for Logging

        //指定したフォルダのパーミッション等を出力
        private void FolderSecurityLog(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    InstUI.ExportLog.ExportLogManager.WriteLog("FoloderSecurityLog : " + path);

                    // Passing true twice includes both explicit and inherited rules, with
                    // identities translated to account names.
                    AuthorizationRuleCollection data = Directory.GetAccessControl(path).GetAccessRules(true, true, typeof(NTAccount));
                    foreach (FileSystemAccessRule row in data)
                    {
                        // Each rule is written as its type, account, rights and inherited flag,
                        // separated by commas.
                        InstUI.ExportLog.ExportLogManager.WriteLog("" + row.AccessControlType + "," + ((NTAccount)row.IdentityReference).Value + "," + row.FileSystemRights.ToString() + "," + row.IsInherited.ToString());
                    }
                    InstUI.ExportLog.ExportLogManager.WriteLog("");
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed so that a folder that cannot be read does not
                // stop startup.
                InstUI.ExportLog.ExportLogManager.WriteLog(e.ToString());
            }
        }

        private void SetSecurityProtocol()
        {
            System.Version osVer = System.Environment.OSVersion.Version;


            if (osVer.Major <= 6)
            {

                // Together with the check above, this limits the change to OS versions below 6.2:
                // 6.1 and 5.1 are changed, while 6.2 and 10.0 are left as they are.
                if (osVer.Major != 6 || osVer.Minor < 2)
                {
                    try
                    {
                        // If assigning this combination throws, the next attempt drops the newest
                        // protocol, down to TLS 1.0 alone.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    }
                    catch
                    {
                        try
                        {
                            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11;
                        }
                        catch
                        {
                            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls;
                        }
                    }
                }

            }


        }


        #endregion

     }
}
