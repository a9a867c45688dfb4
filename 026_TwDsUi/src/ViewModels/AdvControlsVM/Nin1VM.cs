/*
 * Edits the model's combine-images settings: an execute switch, and width, height and space values
 * shown in whole millimetres. Initialize copies the model values divided by 100. A listener on
 * this VM's own change events multiplies each edited value by 100 and writes it back. The
 * constructor fixes the model's unit to MM. Initialize's own assignments also fire that listener,
 * so any value that changes writes its rounded form back into the model.
 */
using Livet;
using Livet.EventListeners;
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using TwDsUi.Views.AdvControls;
using TwDsUiSample;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class Nin1VM : PageVM
    {
        private AdvancedSettingsModel _model;

        private PropertyChangedEventListener _listenerVM;

        private bool _canExecute;

        private uint _width;

        private uint _height;

        private uint _space;

        public bool CanExecute
        {
            get
            {
                return _canExecute;
            }
            set
            {
                if (_canExecute != value)
                {
                    _canExecute = value;
                    RaisePropertyChanged("CanExecute");
                }
            }
        }

        public uint Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (_width != value)
                {
                    _width = value;
                    RaisePropertyChanged("Width");
                }
            }
        }

        public uint Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (_height != value)
                {
                    _height = value;
                    RaisePropertyChanged("Height");
                }
            }
        }

        public uint Space
        {
            get
            {
                return _space;
            }
            set
            {
                if (_space != value)
                {
                    _space = value;
                    RaisePropertyChanged("Space");
                }
            }
        }

        public string Unit
        {
            get
            {
                return "mm";
            }
        }

        public uint Maximum
        {
            get
            {
                // Fixed upper bound. Multiplied by 100 it gives 99,999,900, which still fits in
                // uint.
                return 999999u;
            }
        }

        public uint Minimum
        {
            get
            {
                return 0u;
            }
        }

        public string PageTitle
        {
            get
            {
                return _model.FeedControlString;
            }
        }

        public void Initialize()
        {
            // Each assignment that differs from the current field raises a change, and the
            // listener then writes the value back to the model.
            CanExecute = _model.param.enhanced.combineImages.execute;
            Width = ConvertToMM(_model.param.enhanced.combineImages.width);
            Height = ConvertToMM(_model.param.enhanced.combineImages.height);
            Space = ConvertToMM(_model.param.enhanced.combineImages.space);
        }

        public Nin1VM(AdvancedSettingsModel model)
        {
            _model = model;
            _listenerVM = new PropertyChangedEventListener(this);
            // Each handler runs after its setter raises a change, so the model sees only values
            // that differ from the previous ones.
            _listenerVM.Add("CanExecute", delegate
            {
                _model.param.enhanced.combineImages.execute = CanExecute;
            });
            _listenerVM.Add("Width", delegate
            {
                _model.param.enhanced.combineImages.width = ConvertToHundredthMM(Width);
            });
            _listenerVM.Add("Height", delegate
            {
                _model.param.enhanced.combineImages.height = ConvertToHundredthMM(Height);
            });
            _listenerVM.Add("Space", delegate
            {
                _model.param.enhanced.combineImages.space = ConvertToHundredthMM(Space);
            });
            // The unit is forced to MM on every construction, before Initialize reads any values.
            _model.param.enhanced.combineImages.unit = TWDSUI_UNITTYPE.MM;
        }

        private uint ConvertToHundredthMM(uint mm)
        {
            // Inputs up to Maximum (999999) give at most 99,999,900, which is within uint.
            return mm * 100;
        }

        private uint ConvertToMM(uint mm)
        {
            // Integer division drops the remainder. For example, 1250 becomes 12, which the
            // listener writes back as 1200.
            return mm / 100;
        }
    }
}
