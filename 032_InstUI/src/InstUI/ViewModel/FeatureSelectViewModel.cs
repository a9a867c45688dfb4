/*
 * Feature selection page model. InitPage calls FeatureSelect.SetTargetModel, then wraps each name
 * in SelectedParam.featureSelected as a FeatureItem with a caption. ExitPage writes the kept names
 * back in the same order. Names listed in Captions are options the user may untick; all other
 * names pass through whatever their tick. Silent mode only runs SetTargetModel, so featureSelected
 * is left as that call sets it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SoftwareInstallLib;
using UiInfoLib;

namespace InstUI.ViewModel
{
    /// <summary>
    /// The feature page: sets the data files, the model key and the features of the chosen device
    /// (FeatureSelect.SetTargetModel), then lets the user keep the standard set or untick features
    /// (custom). The ticked features, in order, are what the installation page installs.
    /// </summary>
    internal class FeatureSelectViewModel : PageViewModelBase
    {
        /// <summary>
        /// Maps a feature name to its caption resource ID. Being listed here is what makes a
        /// feature optional, and both ControlCenter4 variants share one caption.
        /// </summary>
        private static readonly Dictionary<string, string> Captions = new Dictionary<string, string>()
        {
            { "PrinterDriver", ResourceID.INSTALL_CHK_PRTDRV },
            { "ScannerDriver", ResourceID.INSTALL_CHK_SCNDRV },
            { "PsDriver", ResourceID.INSTALL_CHK_PSDRV },
            { "ControlCenter4.mfp", ResourceID.INSTALL_CHK_CC4 },
            { "ControlCenter4.ds", ResourceID.INSTALL_CHK_CC4 },
            { "StatusMonitor", ResourceID.INSTALL_CHK_STSMON },
            { "StatusMonitorDS", ResourceID.INSTALL_CHK_STSMON_DS },
            { "RemoteSetup", ResourceID.INSTALL_CHK_RSP },
            { "PcFaxRx", ResourceID.INSTALL_CHK_FAXRX },
            { "PcFaxTx", ResourceID.INSTALL_CHK_FAXTX },
            { "StatusIndicator", ResourceID.INSTALL_CHK_STSIND },
            { "RendatixHelp", ResourceID.INSTALL_CHK_BRHELP },
            { "CDLabeler", ResourceID.INSTALL_CHK_LABELER },
            { "iPrint&Scan", ResourceID.INSTALL_CHK_IPS_WITH_SC },
            { "iPrint&ScanWithoutShortCut", ResourceID.INSTALL_CHK_IPS_WITHOUT_SC },
            { "SoftwareUpdateNotification", ResourceID.INSTALL_CHK_SOFTWAREUPDATE },
            { "UserGuide", ResourceID.INSTALL_CHK_USERGUIDE },
        };

        /// <summary>
        /// One row of the list. Setting IsChecked raises PropertyChanged, so the checkbox and
        /// CanNext bindings see each change.
        /// </summary>
        public class FeatureItem : NotificationObject
        {
            /// <summary>
            /// Starts ticked, which matches the standard, non-custom selection.
            /// </summary>
            private bool _isChecked = true;
            public string Name { get; set; }
            public string Caption { get; set; }
            /// <summary>Features with no caption (settings, runtimes) are always installed and not shown.</summary>
            public bool IsOption { get; set; }
            public bool IsChecked { get { return _isChecked; } set { _isChecked = value; RaisePropertyChanged("IsChecked"); } }
        }

        private bool _isCustom;

        public ObservableCollection<FeatureItem> Features { get; private set; }

        public bool IsCustom
        {
            get { return _isCustom; }
            set
            {
                _isCustom = value;
                // Turning custom off ticks every item again, so switching back to standard
                // discards the user's unticks. Turning it on keeps the current ticks.
                if (!value)
                {
                    foreach (FeatureItem item in Features)
                    {
                        item.IsChecked = true;
                    }
                }
                RaisePropertyChanged("IsCustom");
            }
        }

        public FeatureSelectViewModel(Step step) : base(step)
        {
            Features = new ObservableCollection<FeatureItem>();
        }

        public override void InitPage(Dictionary<string, string> settingPath)
        {
            ExportLog.ExportLogManager.WriteLog(">>>>> Feature Select Page >>>>>");
            // Runs before the list is rebuilt, so the list built below is read after
            // SetTargetModel has run for the chosen device.
            FeatureSelect.SetTargetModel(MainViewModel.SelectedParam, settingPath);
            // Cleared on every visit, so items from an earlier visit never remain alongside new
            // ones.
            Features.Clear();
            foreach (string feature in MainViewModel.SelectedParam.featureSelected)
            {
                string captionId;
                // A name missing from Captions uses its raw name as caption and gets IsOption
                // false.
                bool isOption = Captions.TryGetValue(feature, out captionId);
                Features.Add(new FeatureItem()
                {
                    Name = feature,
                    Caption = isOption ? MainViewModel.ResourceProvider.GetResource(captionId) : feature,
                    IsOption = isOption,
                });
            }
            // Resets to standard mode, which also ticks every item through the setter.
            IsCustom = false;
        }

        public override void ExitPage(Dictionary<string, string> settingPath)
        {
            // Drops unticked options, while non-options always pass. For example, PrinterDriver
            // ticked, CDLabeler unticked and an unlisted X give PrinterDriver and X.
            MainViewModel.SelectedParam.featureSelected = Features.Where(item => item.IsChecked || !item.IsOption).Select(item => item.Name).ToList();
        }

        public override void SilentPage(Dictionary<string, string> settingPath)
        {
            // Silent mode builds no list, so ExitPage's filtering does not run here.
            FeatureSelect.SetTargetModel(MainViewModel.SelectedParam, settingPath);
        }

        public override bool CanNext()
        {
            // Next needs at least one ticked item, and non-option items count; an empty feature
            // list keeps Next disabled.
            return Features.Any(item => item.IsChecked);
        }
    }
}
