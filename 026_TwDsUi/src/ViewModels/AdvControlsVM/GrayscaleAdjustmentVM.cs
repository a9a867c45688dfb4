/*
 * Holds the AdvancedSettingsModel for the grayscale adjustment page and builds its exclusivity
 * tooltip from the scan types the device offers.
 */
using System;
using System.Linq;
using TwDsUi.Models;


namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class GrayscaleAdjustmentVM : PageVM
    {
        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public GrayscaleAdjustmentVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public string ExclusiveToolTip
        {
            get
            {
                string tooltip = ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n";

                tooltip += ResourceLoader.Load("BASIC_SCANTYPE") + ":";

                // Only the first colorTypeNum entries of colorTypeList count. The Auto name is
                // added only when AUTOCOLOR is among them, ahead of the three fixed scan type
                // names.
                if (model.DevCaps.colorTypeList.Take((int)model.DevCaps.colorTypeNum).Contains(TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.AUTOCOLOR))
                {
                    tooltip += ResourceLoader.Load("MENU_SCANTYPE_AUTO") + ", ";
                }

                tooltip += ResourceLoader.Load("MENU_SCANTYPE_BW")
                    + ", " + ResourceLoader.Load("MENU_SCANTYPE_TGRAY8")
                    + ", " + ResourceLoader.Load("MENU_SCANTYPE_24BITS");

                return tooltip;
            }
        }
    }
}
