/*
 * Carries the shared AdvancedSettingsModel for the plastic-card page through model. Initialize
 * does no work.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class PlasticCardVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public void Initialize()
        {
        }

        public PlasticCardVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
