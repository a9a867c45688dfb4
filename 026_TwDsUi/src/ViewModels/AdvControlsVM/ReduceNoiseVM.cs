/*
 * Carries the shared AdvancedSettingsModel for the reduce-noise page through model. Initialize
 * does no work.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class ReduceNoiseVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public ReduceNoiseVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public void Initialize()
        {
        }
    }
}
