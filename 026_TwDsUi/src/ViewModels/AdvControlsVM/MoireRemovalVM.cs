/*
 * Binds the moire-removal switch directly to the model's enhanced parameters. It also reports
 * whether the current resolution is above the device's moire-removal limit.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class MoireRemovalVM : PageVM
    {
        private AdvancedSettingsModel _model;

        public string PageTitle
        {
            get
            {
                return _model.ImageQualityString;
            }
        }

        public bool ShouldRemoveMoire
        {
            get
            {
                return _model.param.enhanced.moireRemoval;
            }
            set
            {
                // Writes straight into the model and notifies only on a real change.
                if (_model.param.enhanced.moireRemoval != value)
                {
                    _model.param.enhanced.moireRemoval = value;
                    RaisePropertyChanged("ShouldRemoveMoire");
                }
            }
        }

        public void Initialize()
        {
            // Assigns the model's own value, so the setter's equality check makes this a no-op
            // that raises nothing.
            ShouldRemoveMoire = _model.param.enhanced.moireRemoval;
        }

        public MoireRemovalVM(AdvancedSettingsModel model)
        {
            _model = model;
        }

        public bool IsExcludedByResolution
        {
            get
            {
                // Strictly greater: a resolution equal to maxResolution is not excluded.
                return _model.param.resolution > _model.DevCaps.moireRemoval.maxResolution;
            }
        }
    }
}
