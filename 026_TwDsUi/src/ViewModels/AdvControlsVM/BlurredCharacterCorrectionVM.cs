/*
 * Supplies the blurred-character correction page with an exclusivity tooltip built from the
 * model's device capabilities on each read. The model is injected by the constructor.
 */
using System.Linq;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class BlurredCharacterCorrectionVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        /// <summary>
        /// Leaves model null, so ExclusiveToolTip can be read only on instances created with a
        /// model.
        /// </summary>
        public BlurredCharacterCorrectionVM() // designmode用
        {
        }

        public BlurredCharacterCorrectionVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// 排他条件
        /// </summary>
        public string ExclusiveToolTip
        {
            get
            {
                string exclusiveString = ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n";

                exclusiveString = exclusiveString + ResourceLoader.Load("BASIC_SCANTYPE") + ":";

                // Only the first colorTypeNum entries count. The automatic scan type is listed
                // only when it appears among them, and three fixed scan-type entries always
                // follow.
                if (model.DevCaps.colorTypeList.Take((int)model.DevCaps.colorTypeNum).Contains(TWDSUI_COLORTYPE.AUTOCOLOR))
                {
                    exclusiveString = exclusiveString + ResourceLoader.Load("MENU_SCANTYPE_AUTO") + ", ";
                }

                exclusiveString = exclusiveString + ResourceLoader.Load("MENU_SCANTYPE_ERRDIFF") + ", "
                                                  + ResourceLoader.Load("MENU_SCANTYPE_TGRAY8") + ", "
                                                  + ResourceLoader.Load("MENU_SCANTYPE_24BITS");

                return exclusiveString;
            }
        }

    }
}
