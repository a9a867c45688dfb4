/*
 * Supplies the edge cut page with per-side margin limits taken from the device capabilities. Each
 * limit is converted from hundredths of a millimetre to the user's unit and rounded to the spin
 * control precision. When the device panel counts margins in reverse, the range is negated and min
 * and max are exchanged. It also picks the margin tooltip by device category. Every value is
 * recomputed from the model on each get, so a changed unit or capability shows up on the next
 * read.
 */
using System;
using TwDsUi.Models;
using Livet;
using Livet.Commands;
using TwDsUi.Views.AdvControls;


namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class EdgeCutVM : PageVM
    {
        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public EdgeCutVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
        
        /// <summary>
        /// Example: a capability of 250 gives 2.5 mm in metric, while in inches 250 / 25.4 / 100 is
        /// about 0.098 before rounding to EdgeCutDecimal's digit count.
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
        /// Limits in the device's own sign: the capability range converted as-is, before any
        /// reversal.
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
        /// Drives the swap-and-negate applied by the eight public limit properties below.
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
                // With reversed sign, the top maximum becomes minus the device minimum. For
                // example, a device range of 0 to 250 yields -2.5 to 0, while TopMinVal takes
                // minus the device maximum.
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
                // Pairs with TopMaxVal so that, in either sign mode, the lower bound stays at or
                // below the upper bound as long as the device minimum does not exceed its maximum.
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
                // Inches use two decimals and millimetres one, and Convert reuses this as its
                // rounding precision.
                if (model.IsMetric == false)
                {
                    return SpinControl.DecimalType.F2;
                }
                return SpinControl.DecimalType.F1;
            }
        }

        public string AdjustMarginTooltip
        {
            get
            {
                // Devices outside the document scanner category get the reversed-margin text.
                if (model.DevCaps.deviceCategory != TwDsUiSample.TwUiIfDefines.TWDSUI_DEVICECATEGORY.DOCUMENTSCANNER)
                {
                    return ResourceLoader.Load("TT_MARGIN_REVERSE");
                }
                return ResourceLoader.Load("TT_MARGIN");
            }
        }
    }
}
