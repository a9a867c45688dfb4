/*
 * Gives the line-removal page spin-control step sizes and decimal places, chosen once in the
 * constructor from the model's IsMetric. The public setters discard any value written to them.
 */
using System.Diagnostics.CodeAnalysis;
using TwDsUi.Models;
using TwDsUi.Views.AdvControls;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    [ExcludeFromCodeCoverage]
    public class LineRemoveVM : PageVM
	{
		private double _LengthStep;

		private double _DashStep;
        
		private TwDsUi.Views.AdvControls.SpinControl.DecimalType _LengthDecimal;

		private TwDsUi.Views.AdvControls.SpinControl.DecimalType _DashDecimal;

        [NotPublicAPI]
        public AdvancedSettingsModel model { get; set; }

        public void Initialize()
        {
        }

		public LineRemoveVM(AdvancedSettingsModel model)
		{
            this.model = model;
            // Metric uses length step 1.0 with zero decimals and dash step 0.1 with one decimal.
            // Non-metric uses 0.1 with one decimal and 0.01 with two decimals, so each step
            // matches its shown precision.
            _LengthStep = model.IsMetric ? 1.0 : 0.1;
            _DashStep = model.IsMetric ? 0.1 : 0.01;
            _LengthDecimal = ((!model.IsMetric) ? TwDsUi.Views.AdvControls.SpinControl.DecimalType.one : TwDsUi.Views.AdvControls.SpinControl.DecimalType.zero);
            _DashDecimal = ((!model.IsMetric) ? TwDsUi.Views.AdvControls.SpinControl.DecimalType.two : TwDsUi.Views.AdvControls.SpinControl.DecimalType.one);
        }

		public double LengthStep
		{
			get
			{
				return _LengthStep;
			}
			// Empty setter: a binding write is accepted but ignored, as in the other three
			// properties.
			set
			{
			}
		}

		public double DashStep
		{
			get
			{
				return _DashStep;
			}
			set
			{
			}
		}

		public TwDsUi.Views.AdvControls.SpinControl.DecimalType LengthDecimal
		{
			get
			{
				return _LengthDecimal;
			}
			set
			{
			}
		}

		public TwDsUi.Views.AdvControls.SpinControl.DecimalType DashDecimal
		{
			get
			{
				return _DashDecimal;
			}
			set
			{
			}
		}
	}
}
