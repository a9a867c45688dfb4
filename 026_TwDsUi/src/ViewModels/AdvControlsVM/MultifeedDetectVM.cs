/*
 * Holds the shared AdvancedSettingsModel for the multifeed-detection page and exposes it through
 * model. Initialize is empty.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class MultifeedDetectVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public void Initialize()
        {
        }

        public MultifeedDetectVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
