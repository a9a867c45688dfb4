/*
 * Gives the dust removal page the AdvancedSettingsModel for binding, plus the device's minimum and
 * maximum dust removal levels. Both levels are read from the capabilities on each get to bound the
 * level control.
 */
using TwDsUi.Models;


namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class DustRemovalVM : PageVM
    {
        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public DustRemovalVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public int dustRemovalLevelMax
        {
            get
            {
                return model.DevCaps.dustRemoval.max;
            }
        }

        public int dustRemovalLevelMin
        {
            get
            {
                return model.DevCaps.dustRemoval.min;
            }
        }

    }
}
