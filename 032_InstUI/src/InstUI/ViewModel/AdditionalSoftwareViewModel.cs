/*
 * Builds the page that offers optional applications after installation. InitPage runs a fixed
 * sequence of eligibility checks against MainViewModel.SelectedParam. For each check that passes,
 * it adds an AdditionalAppli entry holding a localized name, a description and an install
 * delegate, so the order of the checks is the order of the list the view gets through
 * SoftwareList. Each entry's InstallCommand later calls its delegate with whatever SelectedParam
 * holds at click time. RowCount grows to fit the list, and VisibilityChange can hide the whole
 * page when model data is present but qualifies for neither of two viewer applications.
 */
using OptionalSoftwareLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using InstUI.ExportLog;
using System.Globalization;
using UiInfoLib;

namespace InstUI.ViewModel
{
    /// <summary>
    /// Wizard page view model whose close flag is cleared at construction and whose CanCancel
    /// reports false.
    /// </summary>
    class AdditionalSoftwareViewModel : PageViewModelBase
    {
        //追加するソフトウェアが増えた場合はこの定数以下にIDを追加
        private static class InConstants
        {
            /// <summary>
            /// These identifiers are stored as each entry's AutomationID. BRADMINLIGHT is also
            /// passed into its own eligibility check, so changing it affects both uses.
            /// </summary>
            public const string BRADMINLIGHT = "BrAdminLight";
            public readonly static string PP14 = "PaperPort14Install";
            public readonly static string PM9 = "PageManager9Install";
            public readonly static string FR11PRO = "FineReader11ProInstall";
            public readonly static string FR12SP = "FineReader12SprintInstall";
            public readonly static string PDFT = "PDFTransformerInstall";
            public readonly static string YMFE4 = "YMFilingEntry4Install";
            public readonly static string POWERPDF = "PowerPDFInstall";
            public readonly static string BIZCARD = "BizCardInstall";
        }


        public AdditionalAppli Viewer { get; set; }
        public ObservableCollection<AdditionalAppli> SoftwareList { get; set; }

        /// <summary>
        /// Starting value for RowCount. InitPage only ever raises it, so it stays at least 2 unless
        /// it is set from elsewhere.
        /// </summary>
        private int rowCount = 2;

        public AdditionalSoftwareViewModel(Step step)
            : base(step)
        {
            // Clears the base-class close flag for this page.
            _bCloseEnable = false;
        }

        public override void InitPage(Dictionary<string, string> settingPath)
        {
            InstUI.ExportLog.ExportLogManager.WriteLog(">>>>> Additional Software Page >>>>>");

            string strDescription = string.Empty;
            string strTitle = string.Empty;

            // A fresh collection replaces any earlier one, so running InitPage again rebuilds the
            // list instead of appending duplicate entries.
            SoftwareList = new ObservableCollection<AdditionalAppli>();

            //各ソフトウェアに対する条件チェックを実施して、リストに格納
            //PaperPort(PaperPort&OCR含む)
            if (ViewerSoftware.IsSpecPaperPort14(MainViewModel.SelectedParam))
            {
                var title = string.Empty;
                var text = string.Empty;
                // If the localized title lookup throws for any reason, such as an absent key, the
                // raw ResourceID key string is shown instead, so a missing translation never stops
                // the page from loading. Every block below repeats this fallback for both title
                // and description.
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_PP];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_PP;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_PP_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_PP_DESC;
                }

                // The delegate is stored, not run. It executes only when the entry's
                // InstallCommand fires, and then receives the SelectedParam current at that
                // moment.
                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecutePaperPort14(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.PP14 });
            }

            //BrAdminLight
            if (ViewerSoftware.IsSpecAdminLight(MainViewModel.SelectedParam, InConstants.BRADMINLIGHT))
            {
                // The check guarding this block is the only one that is given the entry's own
                // identifier constant in addition to the selected parameters.
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_ADMINLIGHT];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_ADMINLIGHT;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_ADMINLIGHT_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_ADMINLIGHT_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecuteBrAdminLight(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.BRADMINLIGHT });
            }

            //PageManager
            if (ViewerSoftware.IsSpecPageManager9(MainViewModel.SelectedParam))
            {
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_PM];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_PM;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_PM_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_PM_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecutePageManager9(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.PM9 });
            }

            //FineReader 11 Pro
            if (ViewerSoftware.IsSpecTargetAppli(MainViewModel.SelectedParam, "FineReader11Pro"))
            {
                // From here on, the generic IsSpecTargetAppli check is keyed by a literal
                // application name. Those literals are separate from the InConstants identifiers
                // used as AutomationID.
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_FR_PRO];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_FR_PRO;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_FR_PRO_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_FR_PRO_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecuteFineReader11Pro(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.FR11PRO });
            }

            //FineReader 12 Sprint
            if (ViewerSoftware.IsSpecTargetAppli(MainViewModel.SelectedParam, "FineReader12Sprint"))
            {
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_FR_SPRINT];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_FR_SPRINT;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_FR_SPRINT_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_FR_SPRINT_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecuteFineReader12Sprint(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.FR12SP });
            }

            //PDF Transformer
            if (ViewerSoftware.IsSpecTargetAppli(MainViewModel.SelectedParam, "PDFTransformer"))
            {
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_PDF];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_PDF;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_PDF_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_PDF_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecutePDFTransformer(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.PDFT });
            }

            //YMFilingEntry4
            var os = Environment.OSVersion;
            // All three conditions must hold: the target-application check, an OS major version
            // above 5, and a current culture LCID of 1041 (ja-JP). Example: a machine reporting
            // major version 6 with culture en-US (LCID 1033) skips this entry even when the model
            // qualifies.
            if (ViewerSoftware.IsSpecTargetAppli(MainViewModel.SelectedParam, "YMFilingEntry4") && os.Version.Major > 5 && CultureInfo.CurrentCulture.LCID == 1041)
            {
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_YMFE4];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_YMFE4;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_YMFE4_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_YMFE4_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecuteYMFilingEntry4(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.YMFE4 });
            }

            //PowerPDF
            if (ViewerSoftware.IsSpecTargetAppli(MainViewModel.SelectedParam, "PowerPDF"))
            {
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_POWERPDF];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_POWERPDF;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_POWERPDF_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_POWERPDF_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecutePowerPDF(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.POWERPDF });
            }

            //BizCard6
            if (ViewerSoftware.IsSpecTargetAppli(MainViewModel.SelectedParam, "BizCard6"))
            {
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    title = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_BIZCARD6];
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_BIZCARD6;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource()[ResourceID.ADDSOFT_STR_BIZCARD6_DESC];
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_BIZCARD6_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecuteBizCard6(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.BIZCARD });
            }

            //ImageFolio
            if (ViewerSoftware.IsSpecTargetAppli(MainViewModel.SelectedParam, "ImageFolio"))
            {
                var title = string.Empty;
                var text = string.Empty;
                try
                {
                    // This block fetches strings through the GetResource(key) overload rather than
                    // indexing the result of GetResource(). The fallback to the key string on any
                    // exception is the same as in the other blocks.
                    title = MainViewModel.ResourceProvider.GetResource(ResourceID.ADDSOFT_STR_IMAGEFOLIO);
                }
                catch
                {
                    title = ResourceID.ADDSOFT_STR_IMAGEFOLIO;
                }

                try
                {
                    text = MainViewModel.ResourceProvider.GetResource(ResourceID.ADDSOFT_STR_IMAGEFOLIO_DESC);
                }
                catch
                {
                    text = ResourceID.ADDSOFT_STR_IMAGEFOLIO_DESC;
                }

                Func<UiSelectedParameter, bool> installer = x => ViewerSoftware.ExecuteImageFolio(x);

                SoftwareList.Add(new AdditionalAppli()
                { AppliName = title, AppliText = text, AppliInstall = installer, AutomationID = InConstants.BIZCARD });

            }

            // Grows RowCount to the list size but never shrinks it. With the default of 2, one
            // entry leaves it at 2 and five entries set it to 5. A later call that yields fewer
            // entries keeps the 5.
            RowCount = SoftwareList.Count > RowCount ? SoftwareList.Count : RowCount;
        }
        /// <summary>
        /// Always false, so this page reports that it cannot be cancelled.
        /// </summary>
        public override bool CanCancel()
        {
            return false;
        }

        #region Property

        /// <summary>
        /// One row of the list. Name and description raise PropertyChanged so bound text follows
        /// changes. AutomationID and the AppliInstall delegate are plain members set once, when
        /// InitPage creates the entry.
        /// </summary>
        public class AdditionalAppli : NotificationObject
        {
            private string _appName;
            private string _appText;
            public Func<UiSelectedParameter, bool> AppliInstall;
            private DelegateCommand _installCommand;
            public string AppliName { get { return this._appName; } set { this._appName = value; this.RaisePropertyChanged("AppliName"); } }
            public string AppliText { get { return this._appText; } set { this._appText = value; this.RaisePropertyChanged("AppliText"); } }
            public string AutomationID { get; set; }
            /// <summary>
            /// Created lazily on first read and then reused, so every binding to this entry gets
            /// the same command instance.
            /// </summary>
            public DelegateCommand InstallCommand
            {
                get
                {
                    if (this._installCommand == null)
                        this._installCommand = new DelegateCommand(() => this.LaunchInstall());
                    return this._installCommand;
                }
            }

            private void LaunchInstall()
            {
                // Reads MainViewModel.SelectedParam when the command runs, not when the entry was
                // built.
                AppliInstall(MainViewModel.SelectedParam);
            }
        }

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public int RowCount
        {
            get { return rowCount; }
            set
            {
                rowCount = value;
                RaisePropertyChanged("RowCount");
            }
        }

        /// <summary>
        /// Applies the base visibility logic first. It then overrides that result only when the
        /// parameter's datFilesInfo has a ModelDat entry; otherwise the base result stands.
        /// </summary>
        public override void VisibilityChange(UiSelectedParameter selectedParam)
        {
            base.VisibilityChange(selectedParam);
            if (selectedParam.datFilesInfo.ContainsKey("ModelDat"))
            {
                // Both spec checks read MainViewModel.SelectedParam rather than the selectedParam
                // argument. The page stays visible when either check passes, that is, when at
                // least one of the first and third list candidates in InitPage could qualify.
                if (!ViewerSoftware.IsSpecPageManager9(MainViewModel.SelectedParam) && !ViewerSoftware.IsSpecPaperPort14(MainViewModel.SelectedParam))
                {
                    Visibility = Visibility.Collapsed;
                }
                else
                {
                    Visibility = Visibility.Visible;
                }
            }
        }

        #endregion
    }
}
