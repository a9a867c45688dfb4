/*
 * Shows a labelled ON/OFF toggle whose state is the two-way bindable IsSliderOn. A change to
 * IsSliderOn updates the toggle button and the ON/OFF text through the change callback, and
 * checking the button writes its state back into IsSliderOn. The label, the initial text and the
 * opacity are copied from the properties when each element loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace LorbeDor.Views.UserControls
{
    /// <summary>
    /// Interaction logic for OffOnSliderSwitch.xaml
    /// </summary>
    public partial class OffOnSliderSwitch : UserControl
    {
        public static readonly DependencyProperty ButtonNameProperty = DependencyProperty.Register(
            nameof(ButtonName),
            typeof(string),
            typeof(OffOnSliderSwitch), new PropertyMetadata(""));

        public static readonly DependencyProperty IsSliderEnabledProperty = DependencyProperty.Register(
            nameof(IsSliderEnabled),
            typeof(bool),
            typeof(OffOnSliderSwitch),
            new PropertyMetadata(true));

        /// <summary>
        /// Binds two-way by default, so a toggle made by the user flows back to the bound source.
        /// </summary>
        public static readonly DependencyProperty IsSliderOnProperty = DependencyProperty.Register(
            nameof(IsSliderOn),
            typeof(bool),
            typeof(OffOnSliderSwitch),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSwitchChanged));

        public OffOnSliderSwitch()
        {
            InitializeComponent();
        }

        public string ButtonName
        {
            get => (string)GetValue(ButtonNameProperty);
            set => SetValue(ButtonNameProperty, value);
        }

        public bool IsSliderEnabled
        {
            get => (bool)GetValue(IsSliderEnabledProperty);
            set => SetValue(IsSliderEnabledProperty, value);
        }

        /// <summary>
        ///     ONOFFスイッチを格納
        /// </summary>
        public bool IsSliderOn
        {
            get => (bool)GetValue(IsSliderOnProperty);
            set => SetValue(IsSliderOnProperty, value);
        }

        /// <summary>
        /// Runs only when the value actually changes. Setting IsChecked back to the same value
        /// therefore does not start another round trip.
        /// </summary>
        private static void OnSwitchChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var offOnSliderSwitch = obj as OffOnSliderSwitch;
            offOnSliderSwitch?.SetSwitch((bool)e.NewValue);
        }

        public void SetSwitch(bool isSliderOn)
        {
            onoff_text.Text = isSliderOn ? "ON" : "OFF";
            onoff_button.IsChecked = isSliderOn;
        }

        private void onoff_button_Checked(object sender, RoutedEventArgs e)
        {
            // A null IsChecked is treated as off.
            IsSliderOn = onoff_button.IsChecked == true;
        }

        private void onoff_text_Loaded(object sender, RoutedEventArgs e)
        {
            onoff_text.Text = IsSliderOn ? "ON" : "OFF";
            // IsSliderEnabled has no change callback, so the dimmed opacity of 0.3 is applied only
            // when the text loads.
            onoff_text.Opacity = IsSliderEnabled ? 1.0 : 0.3;
        }

        private void slider_name_Loaded(object sender, RoutedEventArgs e)
        {
            // ButtonName has no change callback either, so later changes do not reach the label
            // after load.
            slider_name.Text = ButtonName;
        }

        private void onoff_button_Loaded(object sender, RoutedEventArgs e)
        {
            onoff_button.IsChecked = IsSliderOn;
        }
    }
}
