/*
 * Exposes the device's minimum and maximum detection levels for mono color and mono gray to the
 * view. Each getter reads its bound from the capabilities in the shared advanced-settings model
 * every time it is called, so nothing is cached and nothing is written back.
 */
namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class AutoColorLevelVM : PageVM
    {
        public Models.AdvancedSettingsModel model { get; set; }

        /// <summary>
        /// Empty; the constructor does all the setup.
        /// </summary>
        public void Initialize()
        {
        }
        public AutoColorLevelVM(Models.AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public int monoColorDetectLevelMax
        {
            get
            {
                return model.DevCaps.autoColorLevel.monoColorDetectLevel.max;
            }
        }

        public int monoColorDetectLevelMin
        {
            get
            {
                return model.DevCaps.autoColorLevel.monoColorDetectLevel.min;
            }
        }

        public int monoGrayDetectLevelMax
        {
            get
            {
                return model.DevCaps.autoColorLevel.monoGrayDetectLevel.max;
            }
        }

        public int monoGrayDetectLevelMin
        {
            get
            {
                return model.DevCaps.autoColorLevel.monoGrayDetectLevel.min;
            }
        }
    }
}
