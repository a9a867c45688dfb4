/*
 * Exposes the device's minimum and maximum for manual brightness, contrast, shadow, highlight and
 * gamma so the colour tone page can bound its controls. It also holds the AdvancedSettingsModel
 * for bindings. Each bound is read from the capabilities on every get.
 */
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class ColorToneVM : PageVM
    {
        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public ColorToneVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public int manualBrightnessLevelMax
        {
            get
            {
                return model.DevCaps.colorTone.range.brightness.max;
            }
        }

        public int manualBrightnessLevelMin
        {
            get
            {
                return model.DevCaps.colorTone.range.brightness.min;
            }
        }

        public int manualContrastLevelMax
        {
            get
            {
                return model.DevCaps.colorTone.range.contrast.max;
            }
        }

        public int manualContrastLevelMin
        {
            get
            {
                return model.DevCaps.colorTone.range.contrast.min;
            }
        }

        public int manualShadowLevelMax
        {
            get
            {
                return model.DevCaps.colorTone.range.shadow.max;
            }
        }

        public int manualShadowLevelMin
        {
            get
            {
                return model.DevCaps.colorTone.range.shadow.min;
            }
        }

        public int manualHighlightLevelMax
        {
            get
            {
                return model.DevCaps.colorTone.range.highlight.max;
            }
        }

        public int manualHighlightLevelMin
        {
            get
            {
                return model.DevCaps.colorTone.range.highlight.min;
            }
        }

        public double manualGammaLevelMax
        {
            get
            {
                // Gamma capabilities are read as hundredths, so a maximum of 250 is shown as 2.5.
                // Dividing by 100.0 keeps the fraction that integer division would drop.
                return (double)(model.DevCaps.colorTone.range.gamma.max / 100.0);
            }
        }

        public double manualGammaLevelMin
        {
            get
            {
                return (double)(model.DevCaps.colorTone.range.gamma.min / 100.0);
            }
        }

    }
}
