/*
 * Keeps a TextBox to whole numbers within MinValue and MaxValue. Typed text is screened before it
 * arrives, pasting and the space key are blocked, each text change is clamped into range, and an
 * empty box gets DefaultValue or MinValue when it loses focus. Up and Down run the bound increment
 * and decrement commands.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace LorbeDor.Common.Behavior
{
    public class NumericTextboxBehavior : Behavior<TextBox>
    {
        /// <summary>
        /// Registered without metadata, so MaxValue and MinValue start at 0 and DefaultValue at
        /// null; an unset MaxValue clamps every positive entry to 0.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(int), typeof(NumericTextboxBehavior));
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(int), typeof(NumericTextboxBehavior));
        public static readonly DependencyProperty DefaultValueProperty = DependencyProperty.Register("DefaultValue", typeof(string), typeof(NumericTextboxBehavior));

        public static readonly DependencyProperty IncrementCommandProperty = DependencyProperty.Register("IncrementCommand", typeof(ICommand), typeof(NumericTextboxBehavior));
        public static readonly DependencyProperty DecrementCommandProperty = DependencyProperty.Register("DecrementCommand", typeof(ICommand), typeof(NumericTextboxBehavior));

        public ICommand IncrementCommand
        {
            get { return (ICommand)GetValue(IncrementCommandProperty); }
            set { SetValue(IncrementCommandProperty, value); }
        }

        public ICommand DecrementCommand
        {
            get { return (ICommand)GetValue(DecrementCommandProperty); }
            set { SetValue(DecrementCommandProperty, value); }
        }

        public int MaxValue
        {
            get { return (int)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public int MinValue
        {
            get { return (int)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public string DefaultValue
        {
            get { return (string)GetValue(DefaultValueProperty); }
            set { SetValue(DefaultValueProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewTextInput += OnPreviewTextInput;
            AssociatedObject.LostFocus += LostFocus;
            AssociatedObject.TextChanged += TextChanged;
            AssociatedObject.PreviewKeyDown += KeyDown;
            DataObject.AddPastingHandler(AssociatedObject, PastingHandler);
        }

        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Handled drops the typed characters before they reach the text; only runs of ASCII
            // digits get through, so a minus sign or decimal point cannot be typed.
            e.Handled = !IsValid(e.Text);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.PreviewTextInput -= OnPreviewTextInput;
            AssociatedObject.LostFocus -= LostFocus;
            AssociatedObject.TextChanged -= TextChanged;
            AssociatedObject.PreviewKeyDown -= KeyDown;
            DataObject.RemovePastingHandler(AssociatedObject, PastingHandler);
        }

        public bool IsValid(string newText)
        {
            // Uses [0-9] rather than \d, which in .NET also matches non-ASCII Unicode digits that
            // int.Parse would not take.
            return Regex.IsMatch(newText, @"^[0-9]+$");
        }

        private void KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Space:
                    // Space does not raise PreviewTextInput, so it is blocked here.
                    e.Handled = true;
                    break;
                case Key.Up:
                    // Runs only when CanExecute(null) allows it; the key is left unhandled, so the
                    // TextBox still receives it as well.
                    if (this.IncrementCommand != null && this.IncrementCommand.CanExecute(null))
                    {
                        this.IncrementCommand.Execute(new object());
                    }
                    break;
                case Key.Down:
                    if (this.DecrementCommand != null && this.DecrementCommand.CanExecute(null))
                    {
                        this.DecrementCommand.Execute(new object());
                    }
                    break;
            }
        }

        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty box is left alone while editing; LostFocus fills it.
            if (AssociatedObject.Text != string.Empty)
            {
                if (!int.TryParse(AssociatedObject.Text, out int value) || value > this.MaxValue)
                {
                    // This re-raises TextChanged, and the clamped value then passes. With MaxValue
                    // 100, typing 250 leaves 100; digits beyond the int range clamp the same way.
                    AssociatedObject.Text = this.MaxValue.ToString();
                }
                // Runs on every keystroke, so a first digit below the minimum is raised at once:
                // with MinValue 10, typing 1 leaves 10. The parse cannot fail here, as the text
                // either passed TryParse or was just set to MaxValue.
                if (int.Parse(AssociatedObject.Text) < this.MinValue)
                {
                    AssociatedObject.Text = this.MinValue.ToString();
                }
            }
        }

        public void PastingHandler(object sender, DataObjectPastingEventArgs e)
        {
            // Cancels every paste, valid or not, so clipboard text never enters the box.
            e.CancelCommand();
        }

        private void LostFocus(object sender, RoutedEventArgs e)
        {
            if (AssociatedObject.Text == string.Empty)
            {
                // int.TryParse fails on null or non-numeric text, so those fall back to MinValue;
                // "05" becomes "5".
                bool intTryParse = int.TryParse(DefaultValue, out int intDefaultValue);
                if (string.IsNullOrEmpty(DefaultValue) || !intTryParse)
                {
                    AssociatedObject.Text = this.MinValue.ToString();
                }
                else
                {
                    // Assigning Text raises TextChanged, so the default is then clamped:
                    // DefaultValue "500" with MaxValue 100 leaves 100.
                    AssociatedObject.Text = intDefaultValue.ToString();
                }
            }
        }
    }
}
