/*
 * Holds the shared AdvancedSettingsModel for the transfer-count page in model. Initialize does
 * nothing.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class xferCountVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public void Initialize()
        {
        }

        public xferCountVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
