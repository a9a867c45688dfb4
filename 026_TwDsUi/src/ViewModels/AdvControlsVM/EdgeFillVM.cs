/*
 * Serves the edge fill page. It shows the automatic option, and the matching tooltip variant, only
 * when the device reports automatic edge fill. It fixes the spin control precision from the
 * application's unit setting.
 */
using TwDsUi.Models;
using TwDsUi.Views.AdvControls;
using System.Windows;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class EdgeFillVM : PageVM
    {

        /// <summary>
        /// Chosen once from App.IsMetric when the view model is created: one decimal for
        /// millimetres, two for inches.
        /// </summary>
        SpinControl.DecimalType _EdgeFillDecimal = App.IsMetric == true ? SpinControl.DecimalType.F1 : SpinControl.DecimalType.F2;

        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public EdgeFillVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }

        public Visibility EdgeFillAutoVisibility
        {
            get
            {
                if (model.DevCaps.edgeFill.automatic == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public string EdgeFillToolTips
        {
            get
            {
                // Without automatic support the basic tooltip is used; with it, the second variant
                // is used.
                if (model.DevCaps.edgeFill.automatic == false)
                {
                    return ResourceLoader.Load("TT_EDGEFILL");
                }
                else
                {
                    return ResourceLoader.Load("TT_EDGEFILL2");
                }
            }

        }

        public SpinControl.DecimalType EdgeFillDecimal
        {
            get
            {
                return _EdgeFillDecimal;
            }
            // Assignments are ignored, so the precision stays as set at construction.
            set
            {

            }
        }
    }
}
