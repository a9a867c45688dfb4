/*
 * Keeps the shared AdvancedSettingsModel for the quiet-mode page in the model property. Initialize
 * is empty.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class QuietModeVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public void Initialize()
        {
        }

        public QuietModeVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
