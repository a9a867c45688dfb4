/*
 * Presents two mutually exclusive character correction modes, a thick-text one and a
 * dot-text-combine one, as one on/off switch plus a mode choice over the shared
 * AdvancedSettingsModel. The model holds only the two flags. The view model keeps the chosen mode
 * in its own field, so turning the switch off and on again restores that mode. It also supplies
 * the thick-text level range and an exclusivity tooltip built from the device's scan types.
 */
using System;
using System.Linq;
using TwDsUi.Models;
using TwDsUi.Views.AdvControls;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class CharacterCorrectionVM : PageVM
    {
        /// <summary>
        /// Both setters below map Bold to the model's ThickTextIsCK flag and Blurred to
        /// DotTextCombineIsCK.
        /// </summary>
        public enum CharacterCorrectionType
        {
            Bold    = 0,
            Blurred = 1,
        }

        /// <summary>
        /// Last chosen mode. It is kept while both model flags are off, so that turning correction
        /// back on uses it.
        /// </summary>
        private CharacterCorrectionType _characterCorrection;

        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public CharacterCorrectionVM(AdvancedSettingsModel model)
        {
            this.model = model;

            // When neither flag is set the mode starts as Blurred, so enabling the switch later
            // checks DotTextCombineIsCK.
            _characterCorrection = model.ThickTextIsCK ? CharacterCorrectionType.Bold : CharacterCorrectionType.Blurred;
        }

        public bool CharacterCorrectionIsCK
        {
            get
            {
                // Reads as on whenever either flag is set.
                return model.ThickTextIsCK || model.DotTextCombineIsCK;
            }
            set
            {
                // Turning on sets exactly one flag according to the remembered mode, and turning
                // off clears both. The remembered mode itself is left untouched.
                if (value == true)
                {
                    if (CharacterCorrection == CharacterCorrectionType.Blurred)
                    {
                        model.DotTextCombineIsCK = true;
                        model.ThickTextIsCK = false;
                    }
                    else
                    {
                        model.DotTextCombineIsCK = false;
                        model.ThickTextIsCK = true;
                    }
                }
                else
                {
                    model.DotTextCombineIsCK = false;
                    model.ThickTextIsCK = false;
                }
                RaisePropertyChanged("CharacterCorrectionIsCK");
            }
        }

        public CharacterCorrectionType CharacterCorrection
        {
            get { return _characterCorrection; }
            set
            {
                // Choosing a mode always sets one flag and clears the other, so it also switches
                // correction on in the model. For example, selecting Bold while correction is off
                // leaves ThickTextIsCK true.
                _characterCorrection = value;

                if (value == CharacterCorrectionType.Blurred)
                {
                    model.DotTextCombineIsCK = true;
                    model.ThickTextIsCK = false;
                }
                else
                {
                    model.DotTextCombineIsCK = false;
                    model.ThickTextIsCK = true;
                }

                RaisePropertyChanged("CharacterCorrection");
            }
        }

        public int thickTextLevelMax
        {
            get
            {
                // Slider bounds for the thick-text level, read from the device capabilities on
                // every get.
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

        public string ExclusiveToolTip
        {
            get
            {
                string tooltip = ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n";

                tooltip += ResourceLoader.Load("BASIC_SCANTYPE") + ":";

                // Only the first colorTypeNum entries of colorTypeList count. The Auto name is
                // appended, ahead of the three fixed scan type names, only when AUTOCOLOR is among
                // them; otherwise just the three names follow the colon.
                if (model.DevCaps.colorTypeList.Take((int)model.DevCaps.colorTypeNum).Contains(TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.AUTOCOLOR))
                {
                    tooltip += ResourceLoader.Load("MENU_SCANTYPE_AUTO") + ", ";
                }

                tooltip += ResourceLoader.Load("MENU_SCANTYPE_ERRDIFF")
                    + ", " + ResourceLoader.Load("MENU_SCANTYPE_TGRAY8")
                    + ", " + ResourceLoader.Load("MENU_SCANTYPE_24BITS");

                return tooltip;
            }
        }
    }
}
