/*
 * Holds the AdvancedSettingsModel for the end-of-page detection page, so its controls bind to the
 * model directly with no added logic.
 */
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class DetectEndOfPageVM : PageVM
    {
        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public DetectEndOfPageVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
    }
}
