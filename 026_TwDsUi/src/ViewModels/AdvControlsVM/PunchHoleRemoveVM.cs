/*
 * Keeps the shared AdvancedSettingsModel for the punch-hole removal page in model. Initialize has
 * nothing to do.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class PunchHoleRemoveVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public void Initialize()
        {
        }

        public PunchHoleRemoveVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
