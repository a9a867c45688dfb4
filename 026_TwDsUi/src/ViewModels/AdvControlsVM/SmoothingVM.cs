/*
 * Exposes the device's smoothing level range for the smoothing page and keeps the shared
 * AdvancedSettingsModel in model. Initialize is empty.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
	[ExcludeFromCodeCoverage]
	public class SmoothingVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public int levelMax
        {
            get
            {
                // Both bounds come straight from DevCaps.smoothing.level on each read, with no
                // clamping here.
                return model.DevCaps.smoothing.level.max;
            }
        }

        public int levelMin
        {
            get
            {
                return model.DevCaps.smoothing.level.min;
            }
        }

        public void Initialize()
        {
        }

        public SmoothingVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
