/*
 * Supplies the monochrome threshold range from the device capabilities. It also builds a tool tip
 * naming the scan types that exclude this setting.
 */
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class MonoSettingVM : PageVM
    {
        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public int mauaLevelMax
        {
            get
            {
                // Both bounds are read from DevCaps.monoThreshold on each get, with no caching.
                return model.DevCaps.monoThreshold.max;
            }
        }

        public int mauaLevelMin
        {
            get
            {
                return model.DevCaps.monoThreshold.min;
            }
        }

        public void Initialize()
        {
        }

        public MonoSettingVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public string ExclusiveToolTip
        {
            get
            {
                string text = ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n";
                text = text + ResourceLoader.Load("BASIC_SCANTYPE") + ":";
                // Only the first colorTypeNum entries of colorTypeList count. The auto label is
                // added only when AUTOCOLOR is among them, followed by the ERRDIFF, TGRAY8 and
                // 24BITS labels, each separated by a comma and space.
                if (model.DevCaps.colorTypeList.Take((int)model.DevCaps.colorTypeNum).Contains(TWDSUI_COLORTYPE.AUTOCOLOR))
                {
                    text = text + ResourceLoader.Load("MENU_SCANTYPE_AUTO") + ", ";
                }
                return text + ResourceLoader.Load("MENU_SCANTYPE_ERRDIFF") + ", " + ResourceLoader.Load("MENU_SCANTYPE_TGRAY8") + ", " + ResourceLoader.Load("MENU_SCANTYPE_24BITS");
            }
        }
    }
}
