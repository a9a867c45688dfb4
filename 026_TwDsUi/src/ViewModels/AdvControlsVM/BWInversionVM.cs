/*
 * Exposes the black-and-white inversion option of the shared AdvancedSettingsModel to its settings
 * page. The checkbox property reads and writes the model flag directly. The title, exclusivity
 * flag and tooltip are computed from the model on every read, and nothing is cached here.
 */
using System.Linq;
using TwDsUi.Models;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class BWInversionVM : PageVM
    {
        public AdvancedSettingsModel _model;

        public void Initialize()
        {
        }

        public BWInversionVM(AdvancedSettingsModel model)
        {
            _model = model;
        }

        public bool IsBWInversionSelected
        {
            get
            {
                return _model.BWInversion;
            }

            set
            {
                // The equality guard skips both the model write and the change notification when
                // the value is unchanged.
                if (_model.BWInversion == value)
                    return;

                _model.BWInversion = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// ページのタイトル
        /// </summary>
        public string PageTitle
        {
            get { return _model.BWImageQualityString; }
        }

        /// <summary>
        /// 排他のフラグ
        /// </summary>
        public bool IsExclusived
        {
            // IsNotBW is evaluated on each read, and nothing in this class raises a change
            // notification for this property.
            get { return _model.IsNotBW(); }
        }

        /// <summary>
        /// 排他条件
        /// </summary>
        public string ToolTip
        {
            get
            {
                string exclusiveString = ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n";

                exclusiveString = exclusiveString + ResourceLoader.Load("BASIC_SCANTYPE") + ":";

                // Only the first colorTypeNum entries of the device colour-type list are valid.
                // The automatic scan type is listed only when AUTOCOLOR appears among them. The
                // three entries after it are always appended.
                if (_model.DevCaps.colorTypeList.Take((int)_model.DevCaps.colorTypeNum).Contains(TWDSUI_COLORTYPE.AUTOCOLOR))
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
