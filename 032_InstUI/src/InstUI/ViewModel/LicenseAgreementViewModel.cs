using System.Collections.Generic;
using System.Windows;
using System.Reflection;
using System.IO;
using SetupCommonLib;
namespace InstUI.ViewModel
{
    /// <summary>
    /// License Agreement Page
    /// </summary>
    internal class LicenseAgreementViewModel : PageViewModelBase
    {
        private bool _agree;
        public LicenseAgreementViewModel(Step step)
			: base(step)
        {
            LicenseAgreement = new LicenseViewModel();
                 FirewallDetect = new LicenseViewModel();
            Statusmonitor = new LicenseViewModel();
        }


        /// <summary>
        ///  License Agreement
        /// </summary>
        public LicenseViewModel LicenseAgreement
        {
            get;
            set;
        }

        /// <summary>
        /// Firewall Detection/Driver Installation License
        /// </summary>
        public LicenseViewModel FirewallDetect
        {
            get;
            set;
        }



        /// <summary>
        /// Statusmonitor
        /// </summary>
        public LicenseViewModel Statusmonitor
        {
            get;
            set;
        }

        /// <summary>
        /// Page initialization and preprocessing
        /// </summary>
        /// <param name="SettingPath"></param>
        /// <Remarks>Called at the beginning of the log for each page process</Remarks>
        public override void InitPage(Dictionary<string, string> settingPath)
        {
            ExportLog.ExportLogManager.WriteLog(">>>>> License Agreement Page >>>>>");
			// V3.0 : A2015-005
            LicenseAgreement.LicenseTitle = "LicenseAgreement";
            // A missing LangDat key, an unreadable dat file or a missing license file all lead to
            // an empty license text instead of an error.
            try
            {
                // Retrieve the selected language and find the correct license file
                IniFile langDatFile = new IniFile(MainViewModel.SelectedParam.datFilesInfo["LangDat"]);
                string licensePath = Path.Combine(
                    Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location),
                    langDatFile["Lang", "license"]);
                // Set the license file...
                LicenseAgreement.LicenseString = File.ReadAllText(licensePath);
            }
            catch
            {
                LicenseAgreement.LicenseString = "";
            }
            LicenseAgreement.LicenseVisibility = Visibility.Visible;

            // The caution note shows when sending information is off by default.
            CautionNoteVisibility = !SetupCommonLibrary.GeoInfoService.GetSendInfomationDefault();
        }

        private bool _cautionNoteVisibility;
        public bool CautionNoteVisibility
        {
            get
            {
                return _cautionNoteVisibility;
            }
            set
            {
                if (value != _cautionNoteVisibility)
                {
                    _cautionNoteVisibility = value;
                    this.RaisePropertyChanged("CautionNoteVisibility");
                }
            }
        }
        /// <summary>
        /// Page closing and postprocessing
        /// </summary>
        /// <param name="SettingPath"></param>
        /// <Remarks>Called at the end of the log for each page process</Remarks>
        public override void ExitPage(Dictionary<string, string> settingPath)
        {
        }

        /// <summary>
        /// Only the section whose title equals the clicked header is shown. All others are
        /// collapsed, so at most one license is open at a time.
        /// </summary>
        public void LicenseExpandChange(string ExpanderHeader)
        {
            //LicenseAgreement
            if (!LicenseAgreement.LicenseTitle.Equals(ExpanderHeader))
            {                
                LicenseAgreement.LicenseVisibility = Visibility.Collapsed;
            }
            else
            {              
                LicenseAgreement.LicenseVisibility = Visibility.Visible;
            }
            //FirewallDetect
            if (!FirewallDetect.LicenseTitle.Equals(ExpanderHeader))
            {
                FirewallDetect.LicenseVisibility = Visibility.Collapsed;
            }
            else
            {
                FirewallDetect.LicenseVisibility = Visibility.Visible;
            }

            //Statusmonitor
            if (!Statusmonitor.LicenseTitle.Equals(ExpanderHeader))
            {
                Statusmonitor.LicenseVisibility = Visibility.Collapsed;
            }
            else
            {
                Statusmonitor.LicenseVisibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// License Contract accepted
        /// </summary>
        public bool Agree
        {
            get
            {
                return _agree;
            }
            set
            {
                _agree = value;
                this.RaisePropertyChanged("Agree");
            }
        }

        /// <summary>
        /// Determine the release of the "Next" button according to the status can switch next page or not.
        /// </summary>
        /// <returns></returns>
        public override bool CanNext()
        {
            return Agree ? true : false;
        }
	}

    /// <summary>
    /// License Agreement
    /// </summary>
    public class LicenseViewModel : NotificationObject
    {
        private string _licenseTitle;
        /// <summary>
        /// License information name
        /// </summary>
        public string LicenseTitle
        {
            get
            {
                return _licenseTitle;
            }
            set
            {
                _licenseTitle = value;
                // Raises "LicenseName", not "LicenseTitle", so bindings on LicenseTitle are not
                // refreshed by this setter.
                this.RaisePropertyChanged("LicenseName");
            }
        }

        private string _licenseString;
        /// <summary>
        /// License string
        /// </summary>
        public string LicenseString
        {
            get
            {
                return _licenseString;
            }
            set
            {
                _licenseString = value;
                this.RaisePropertyChanged("LicenseString");
            }
        }

        private Visibility _licenseVisibility = Visibility.Collapsed;
        /// <summary>
        /// License display and non-display control
        /// </summary>
        public Visibility LicenseVisibility
        {
            get
            {
                return _licenseVisibility;
            }
            set
            {
                _licenseVisibility = value;
                this.RaisePropertyChanged("LicenseVisibility");
            }
        }
    }
}
