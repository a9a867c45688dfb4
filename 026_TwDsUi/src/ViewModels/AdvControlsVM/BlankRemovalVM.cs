/*
 * Supplies the blank-page removal page with the device's level range and an exclusivity tooltip.
 * Both are read from the shared model's device capabilities on each access. The model is stored
 * once by the constructor, and nothing else is kept.
 */
using System;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class BlankRemovalVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        /// <summary>
        /// ビューモデルが生成された通知
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlankRemovalVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }


        public Int32 blankRemovallevelMax
        {
            get
            {
                // The bounds are passed straight through from capability data for the level
                // control's range.
                return model.DevCaps.blankRemoval.levelMax;
            }
        }

        public Int32 blankRemovallevelMin
        {
            get
            {
                return model.DevCaps.blankRemoval.levelMin;
            }
        }

        /// <summary>
        /// 排他条件
        /// </summary>
        public string ExclusiveToolTip
        {
            get
            {
                string exclusiveString = ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n";

                // The long-paper line is added only when the model reports long-paper support.
                if (model.SupportedLongPaper)
                {
                    exclusiveString = exclusiveString + ResourceLoader.Load("BASIC_DOCUMENTSIZE") + ":"
                                                      + ResourceLoader.Load("INFO_EXCLUSIVE_PARTS_LONGPAPER");

                    // The newline between the long-paper line and the auto-crop entry is added
                    // only when both appear.
                    if (model.DevCaps.autoCrop)
                    {
                        exclusiveString += "\n";
                    }
                }

                if (model.DevCaps.autoCrop)
                {
                    exclusiveString += ResourceLoader.Load("FUNC_AUTOCROP");
                }

                return exclusiveString;
            }
        }

    }
}
