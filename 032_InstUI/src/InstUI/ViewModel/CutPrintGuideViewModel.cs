/*
 * Wizard page model for the cut-print guide. A lazily built command opens the guide's web page
 * with a tracking parameter, and the page's visibility follows the chosen model's data.
 */
using InstUI.SoftwareInstallLibrary;
using OptionalSoftwareLibrary;
using UiInfoLib;

namespace InstUI.ViewModel
{
    /// <summary>
    /// The page that points a cut-print model's user to the cut-print guide; shown only when the
    /// model's data sets CutPrint=1.
    /// </summary>
    internal class CutPrintGuideViewModel : PageViewModelBase
    {
        private DelegateCommand _showGuideCommand;

        public CutPrintGuideViewModel(Step step) : base(step)
        {
        }

        public DelegateCommand ShowGuideCommand
        {
            get
            {
                // Built on the first get and then reused, so every binding sees the same command
                // instance.
                if (_showGuideCommand == null)
                {
                    _showGuideCommand = new DelegateCommand(
                        () => LaunchCommon.OpenUrl(SetupCommonLib.LinkInfo.GetCutPrintGuideUrl(MainViewModel.SelectedParam, WebTracking.AppParam.WIN_INASTALLER)));
                }
                return _showGuideCommand;
            }
        }

        public override void InitPage(System.Collections.Generic.Dictionary<string, string> settingPath)
        {
            // Entering the page only logs; no other state is prepared.
            ExportLog.ExportLogManager.WriteLog(">>>>> Cut Print Guide Page >>>>>");
        }

        public override void VisibilityChange(UiSelectedParameter selectedParam)
        {
            // The base visibility rules apply first.
            base.VisibilityChange(selectedParam);
            // Without a model data entry, the visibility set by the base stays; with one, the
            // cut-print flag alone decides.
            if (selectedParam.datFilesInfo.ContainsKey(UiSelectedParameterConstants.MODELDAT))
            {
                Visibility = selectedParam.IsCutPrint() ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }
    }
}
