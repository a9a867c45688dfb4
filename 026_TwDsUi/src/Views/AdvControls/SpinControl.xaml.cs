/*
 * A numeric spin box. Changes to Value, Minimum, Maximum and Decimal each redraw the text box
 * through OnChanged. The up and down buttons, and leaving the text box, go through SetClamped,
 * which limits the value to the range and rounds it before storing it. Increment has no change
 * callback because it only affects later steps. Value binds two way by default, so clamped values
 * flow back to a bound source.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// Numeric box with up/down buttons for the advanced pages: Value stays within Minimum and
    /// Maximum, steps by Increment, and is shown and rounded with Decimal places.
    /// </summary>
    public partial class SpinControl : UserControl
    {
        /// <summary>Number of decimal places (the pages pass (int)value to Math.Round).</summary>
        public enum DecimalType
        {
            F0 = 0,
            F1 = 1,
            F2 = 2,
            /// <summary>
            /// These aliases carry the same numbers as F0 to F2, so either name can be set.
            /// </summary>
            zero = F0,
            one = F1,
            two = F2,
        }

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double), typeof(SpinControl),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnChanged));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof(double), typeof(SpinControl), new PropertyMetadata(0.0, OnChanged));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof(double), typeof(SpinControl), new PropertyMetadata(double.MaxValue, OnChanged));

        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register(
            "Increment", typeof(double), typeof(SpinControl), new PropertyMetadata(1.0));

        public static readonly DependencyProperty DecimalProperty = DependencyProperty.Register(
            "Decimal", typeof(DecimalType), typeof(SpinControl), new PropertyMetadata(DecimalType.F0, OnChanged));

        public double Value { get { return (double)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public double Minimum { get { return (double)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public double Maximum { get { return (double)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public double Increment { get { return (double)GetValue(IncrementProperty); } set { SetValue(IncrementProperty, value); } }
        public DecimalType Decimal { get { return (DecimalType)GetValue(DecimalProperty); } set { SetValue(DecimalProperty, value); } }

        public SpinControl()
        {
            InitializeComponent();
            ShowValue();
        }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SpinControl)d).ShowValue();
        }

        private void ShowValue()
        {
            // This guards against calls that arrive before InitializeComponent has connected
            // txtValue.
            if (txtValue != null)
            {
                // Decimal picks the format: with Decimal F2 and Value 3.14159, the text is "3.14",
                // using the current culture's separator.
                txtValue.Text = Value.ToString("F" + (int)Decimal, CultureInfo.CurrentCulture);
            }
        }

        private void SetClamped(double value)
        {
            // The value is clamped, then rounded: with Minimum 0, Maximum 10 and Decimal F1,
            // typing 12.34 gives 10 and typing 3.46 gives 3.5. Setting Value already redraws
            // through OnChanged. The extra ShowValue also redraws when the value is unchanged,
            // replacing typed text such as "3.50" with "3.5".
            Value = Math.Round(Math.Min(Maximum, Math.Max(Minimum, value)), (int)Decimal);
            ShowValue();
        }

        private void Up_Click(object sender, RoutedEventArgs e)
        {
            SetClamped(Value + Increment);
        }

        private void Down_Click(object sender, RoutedEventArgs e)
        {
            SetClamped(Value - Increment);
        }

        private void txtValue_LostFocus(object sender, RoutedEventArgs e)
        {
            double typed;
            if (double.TryParse(txtValue.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out typed))
            {
                SetClamped(typed);
            }
            else
            {
                // Text that cannot be parsed is discarded, and the last valid value is shown
                // again.
                ShowValue();
            }
        }
    }
}
