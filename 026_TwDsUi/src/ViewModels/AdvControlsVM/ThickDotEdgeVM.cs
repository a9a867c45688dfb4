/*
 * Supplies the thick-text level range from the device capabilities. It also builds a tool tip
 * naming the scan types that exclude this setting.
 */
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
	[ExcludeFromCodeCoverage]
	public class ThickDotEdgeVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public int thickTextLevelMax
        {
            get
            {
                // Read from DevCaps.thickText each time, so a capability change is reflected on
                // the next get.
                return model.DevCaps.thickText.max;
            }
        }

        public int thickTextLevelMin
        {
            get
            {
                return model.DevCaps.thickText.min;
            }
        }

        public void Initialize()
        {
        }

        public ThickDotEdgeVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

		public string ExclusiveToolTip
		{
			get
			{
                string text = ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n";
                text = text + ResourceLoader.Load("BASIC_SCANTYPE") + ":";
                // Only the first colorTypeNum supported types are checked. AUTOCOLOR among them
                // adds the auto label before the fixed ERRDIFF, TGRAY8 and 24BITS labels, each
                // separated by a comma and space.
                if (model.DevCaps.colorTypeList.Take((int)model.DevCaps.colorTypeNum).Contains(TWDSUI_COLORTYPE.AUTOCOLOR))
                {
                    text = text + ResourceLoader.Load("MENU_SCANTYPE_AUTO") + ", ";
                }
                return text + ResourceLoader.Load("MENU_SCANTYPE_ERRDIFF") + ", " + ResourceLoader.Load("MENU_SCANTYPE_TGRAY8") + ", " + ResourceLoader.Load("MENU_SCANTYPE_24BITS");
            }
		}
    }
}
