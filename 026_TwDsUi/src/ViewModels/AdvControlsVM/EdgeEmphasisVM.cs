/*
 * Gives the edge emphasis page its level range from the device capabilities, plus a tooltip that
 * depends on whether the model supports long paper.
 */
using TwDsUi.Models;
namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class EdgeEmphasisVM : PageVM
    {
        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves model null, so the level and tooltip properties work only after model has been
        /// assigned.
        /// </summary>
        public EdgeEmphasisVM()
        {

        }

        public EdgeEmphasisVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public void Initialize()
        {
        }

        public int edgeEnhanceLevelMax
        {
            get
            {
                return model.DevCaps.edgeEnhance.max;
            }
        }

        public int edgeEnhanceLevelMin
        {
            get
            {
                return model.DevCaps.edgeEnhance.min;
            }
        }

        public string ExclusiveToolTip
        {
            get
            {
                // Long-paper support selects the edge-emphasis exclusivity text; otherwise the
                // colour-only text is shown.
                if (model.SupportedLongPaper == true)
                {
                    return ResourceLoader.Load("INFO_EXCLUSIVE_EDGEEMPHASIS");
                }
                else
                {
                    return ResourceLoader.Load("INFO_EXCLUSIVE_ONLY_COLOR");
                }
            }
        }
    }
}
