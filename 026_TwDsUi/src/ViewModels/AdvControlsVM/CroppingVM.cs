/*
 * Supplies the cropping page with edge-cut limits for all four sides in the user's unit, together
 * with the autodeskew exclusivity text and tooltips, all read from the AdvancedSettingsModel's
 * device capabilities. Each limit goes through Convert for unit and rounding, then through the
 * sign check. When the device panel counts margins in reverse, that check negates the range and
 * swaps min and max. A property-changed listener on the model keeps the exclusivity text current
 * when AutoDeskewIsCK changes.
 */
using System;
using TwDsUi.Models;
using Livet;
using Livet.Commands;
using Livet.EventListeners;
using TwDsUi.Views.AdvControls;



namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class CroppingVM : PageVM
    {
        /// <summary>
        /// Kept in a field for the lifetime of the view model, so the registered handler stays
        /// attached to the model.
        /// </summary>
        PropertyChangedEventListener _listener;
        string _autoDeskewExclusiveString;

        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public CroppingVM(AdvancedSettingsModel model)
        {
            this.model = model;

            // Seeded once here. After that, only a change of AutoDeskewIsCK refreshes it.
            _autoDeskewExclusiveString = model.AutoDeskewExclusiveString();

            _listener = new PropertyChangedEventListener(model);
            _listener.RegisterHandler("AutoDeskewIsCK",
                (_, __) => AutoDeskewExclusiveString = model.AutoDeskewExclusiveString());
        }

        /// <summary>
        /// Treats a capability as hundredths of a millimetre. It divides by 25.4 for inches, then
        /// by 100, then rounds to the digit count given by EdgeCutDecimal. For example, 1000 gives
        /// 10 mm, or about 0.394 inches before rounding.
        /// </summary>
        double Convert(double val)
        {

            if (model.IsMetric == false)
            {
                val /= 25.4;
            }

            int decPt = 100;

            return Math.Round((double)val / decPt, (int)EdgeCutDecimal);
        }

        /// <summary>
        /// Limits in the device's own sign, before any reversal is applied.
        /// </summary>
        private double TopMaxValWhenPositive
        {
            get
            {
                return Convert(model.DevCaps.edgeCut.topMm.max);
            }
        }

        private double LeftMaxValWhenPositive
        {
            get
            {
                return Convert(model.DevCaps.edgeCut.leftMm.max);
            }
        }

        private double RightMaxValWhenPositive
        {
            get
            {
                return Convert(model.DevCaps.edgeCut.rightMm.max);
            }
        }

        private double BottomMaxValWhenPositive
        {
            get
            {
                return Convert(model.DevCaps.edgeCut.bottomMm.max);
            }
        }

        private double TopMinValWhenPositive
        {
            get
            {
                return Convert(model.DevCaps.edgeCut.topMm.min);
            }
        }

        private double LeftMinValWhenPositive
        {
            get
            {
                return Convert(model.DevCaps.edgeCut.leftMm.min);
            }
        }

        private double RightMinValWhenPositive
        {
            get
            {
                return Convert(model.DevCaps.edgeCut.rightMm.min);
            }
        }

        private double BottomMinValWhenPositive
        {
            get
            {
                return Convert(model.DevCaps.edgeCut.bottomMm.min);
            }
        }

        /// <summary>
        /// When true, the displayed range is the device range negated, which also swaps which end
        /// is the minimum and which is the maximum.
        /// </summary>
        private bool IsReversedSign
        {
            get
            {
                return model.DevCaps.edgeCut.isReversedSignOfDevicePanel;
            }
        }

        public double TopMaxVal
        {
            get
            {
                // With reversed sign the upper bound is the negated device minimum. For example, a
                // device range of 0 to 500 becomes a displayed range of -5 to 0 millimetres.
                if (IsReversedSign == false)
                {
                    return TopMaxValWhenPositive;
                }
                return TopMinValWhenPositive * -1;
            }
        }

        public double LeftMaxVal
        {
            get
            {
                if (IsReversedSign == false)
                {
                    return LeftMaxValWhenPositive;
                }
                return LeftMinValWhenPositive * -1;
            }
        }

        public double RightMaxVal
        {
            get
            {
                if (IsReversedSign == false)
                {
                    return RightMaxValWhenPositive;
                }
                return RightMinValWhenPositive * -1;
            }
        }

        public double BottomMaxVal
        {
            get
            {
                if (IsReversedSign == false)
                {
                    return BottomMaxValWhenPositive;
                }
                return BottomMinValWhenPositive * -1;
            }
        }

        public double TopMinVal
        {
            get
            {
                // Counterpart of TopMaxVal. With reversed sign it takes the negated device
                // maximum, so the minimum stays at or below the maximum.
                if (IsReversedSign == false)
                {
                    return TopMinValWhenPositive;
                }
                return TopMaxValWhenPositive * -1;
            }
        }

        public double LeftMinVal
        {
            get
            {
                if (IsReversedSign == false)
                {
                    return LeftMinValWhenPositive;
                }
                return LeftMaxValWhenPositive * -1;
            }
        }

        public double RightMinVal
        {
            get
            {
                if (IsReversedSign == false)
                {
                    return RightMinValWhenPositive;
                }
                return RightMaxValWhenPositive * -1;
            }
        }

        public double BottomMinVal
        {
            get
            {
                if (IsReversedSign == false)
                {
                    return BottomMinValWhenPositive;
                }
                return BottomMaxValWhenPositive * -1;
            }
        }

        public SpinControl.DecimalType EdgeCutDecimal
        {
            get
            {
                // Inches show two decimals and millimetres one, and Convert rounds to the same
                // precision.
                if (model.IsMetric == false)
                {
                    return SpinControl.DecimalType.F2;
                }
                return SpinControl.DecimalType.F1;
            }
        }

        public string AutoDeskewExclusiveString
        {
            get
            {
                return _autoDeskewExclusiveString;
            }
            set
            {
                // Notifies only when the text actually changes.
                if (_autoDeskewExclusiveString != value)
                {
                    _autoDeskewExclusiveString = value;
                    RaisePropertyChanged("AutoDeskewExclusiveString");
                }
            }
        }

        public string AutoDeskewTooltip
        {
            get
            {
                // The device's maximum deskew angle fills the placeholder in the localized text.
                return string.Format(ResourceLoader.Load("TT_AUTODESKEW"), model.DevCaps.deskew.maxAngle);
            }
        }

        public string AdjustMarginTooltip
        {
            get
            {
                // Devices outside the document scanner category get the reversed-margin tooltip.
                if (model.DevCaps.deviceCategory != TwDsUiSample.TwUiIfDefines.TWDSUI_DEVICECATEGORY.DOCUMENTSCANNER)
                {
                    return ResourceLoader.Load("TT_MARGIN_REVERSE");
                }
                return ResourceLoader.Load("TT_MARGIN");
            }
        }

        public bool IsSupportedDetectEndOfPage
        {
            get
            {
                return model.DevCaps.deteceEndOfPage;
            }
        }

    }
}
