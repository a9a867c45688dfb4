/*
 * Maps the model's JPEG quality, 0 to 100, onto a 13-step slider and back. Each slider step stands
 * for one fixed quality value, and a stored quality is rounded up to the step that covers it.
 * Initialize must run after construction to load the slider from the model; until then the slider
 * sits at step 9. Every slider change writes the step's fixed quality straight into the model.
 */
using System.Windows;
using Livet.Commands;
using TwDsUi.Models;
using TwDsUi.Views.AdvControls;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class JPEGCompressionVM : PageVM
    {
        AdvancedSettingsModel _model;

        #region Binding properties
        public void Initialize()
        {
            // Goes through the setter, so a quality that is not on a step gets rewritten: 25 gives
            // step 4, which stores 30. If the step equals the current one, the setter returns
            // early, so a stored 75 (step 9) stays 75.
            CurrentValue = ConvertToSlider(_model.JPEGQuality);
        }
        /// <summary>
        /// Step 9 corresponds to quality 80, the same value both conversions use as their fallback.
        /// </summary>
        int _currentValue = 9;
        #endregion

        public JPEGCompressionVM(AdvancedSettingsModel model)
        {
            _model = model;
        }

        /// <summary>
        /// Slider positions outside 1 to 13 fall back to quality 80.
        /// </summary>
        int ConvertToParam(int value)
        {
            switch (value)
            {
                case 1: return 0;
                case 2: return 10;
                case 3: return 20;
                case 4: return 30;
                case 5: return 40;
                case 6: return 50;
                case 7: return 60;
                case 8: return 70;
                case 9: return 80;
                case 10: return 90;
                case 11: return 95;
                case 12: return 99;
                case 13: return 100;
                default: return 80;
            }
        }

        int ConvertToSlider(int value)
        {
            // Values below 0 land on step 2 through the first "<= 10" test, and values above 100
            // fall back to step 9.
            if (value == 0)
            {
                return 1;
            }
            else if (value <= 10)
            {
                return 2;
            }
            else if (value <= 20)
            {
                return 3;
            }
            else if (value <= 30)
            {
                return 4;
            }
            else if (value <= 40)
            {
                return 5;
            }
            else if (value <= 50)
            {
                return 6;
            }
            else if (value <= 60)
            {
                return 7;
            }
            else if (value <= 70)
            {
                return 8;
            }
            else if (value <= 80)
            {
                return 9;
            }
            else if (value <= 90)
            {
                return 10;
            }
            else if (value <= 95)
            {
                return 11;
            }
            else if (value <= 99)
            {
                return 12;
            }
            else if (value <= 100)
            {
                return 13;
            }
            else
            {
                return 9;
            }
        }

        public int CurrentValue
        {
            get { return _currentValue; }
            set
            {
                if (_currentValue == value)
                    return;
                _currentValue = value;
                // The model is written only when the step really changes.
                _model.JPEGQuality = ConvertToParam(_currentValue);
                RaisePropertyChanged("CurrentValue");
            }
        }

        public bool IsExclusionEnabled
        {
            get
            {
                // Reflects the model's IsBinaryColor result at each read.
                return _model.IsBinaryColor();
            }
        }

        public int MinValue
        {
            get
            {
                return 1;
            }
        }

        public int MaxValue
        {
            get
            {
                return 13;
            }
        }
    }
}
