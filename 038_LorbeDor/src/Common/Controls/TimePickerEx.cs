/*
 * Xceed TimePicker restricted to a 24-hour "H:mm" format with en-US culture and no input method.
 * Each text change is checked against a set of complete or partial time patterns. An invalid edit
 * made to valid text is rolled back and the caret is moved back to where it was. The Loaded
 * handler also moves the caret past the colon whenever the colon alone becomes selected, and the
 * Return key skips the base control's key handling.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LorbeDor.Common.Controls
{
    public class TimePickerEx : Xceed.Wpf.Toolkit.TimePicker
    {
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            FormatString = "H:mm";
            CultureInfo = new CultureInfo("en-US");
            Format = Xceed.Wpf.Toolkit.DateTimeFormat.Custom;
            this.Loaded += TimePickerEx_Loaded;
        }

        private void TimePickerEx_Loaded(object sender, RoutedEventArgs e)
        {
            if (TextBox == null) return;
            InputMethod.SetIsInputMethodEnabled(TextBox, false);
            TextBox.SelectionChanged += TextBox_SelectionChanged;
        }

        private void TextBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (TextBox.SelectedText != ":")
            {
                return;
            }

            // Setting CaretIndex clears the selection and puts the caret just after the colon, so
            // typing continues in the minutes.
            TextBox.CaretIndex++;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Skips only the base control's own Return handling; other keys reach it normally.
                return;
            }

            base.OnPreviewKeyDown(e);
        }

        protected override void OnTextChanged(string previousValue, string currentValue)
        {
            if (TextBox == null)
            {
                base.OnTextChanged(previousValue, currentValue);
                return;
            }

            if (IsOKDateTimePattern(currentValue))
            {
                base.OnTextChanged(previousValue, currentValue);
                return;
            }

            // If the previous text was already invalid, rolling back would not help, so the change
            // is passed through unchanged.
            if (!IsOKDateTimePattern(previousValue))
            {
                base.OnTextChanged(previousValue, currentValue);
                return;
            }

            var selectionIndex = TextBox.CaretIndex;
            TextBox.Text = previousValue;

            // Moves the caret back by the number of characters the rejected edit added. For
            // example, typing "5" after "9" in "9:30" gives "95:30" with caret 2, which is
            // rejected; the text returns to "9:30" and the caret to 2 - 1 = 1.
            var intIndexChange = selectionIndex - (currentValue.Length - previousValue.Length);
            TextBox.CaretIndex = intIndexChange > 0 ? intIndexChange : 0;

            // A second colon typed into text with one colon calls the base keyboard-selection
            // routine at the existing colon's index.
            if (currentValue.Count(p => p == ':') == 2 &&
                previousValue.Count(p => p == ':') == 1)
            {
                var index = previousValue.IndexOf(":");
                PerformKeyboardSelection(index);
            }
        }

        private bool IsOKDateTimePattern(string value)
        {
            // Empty text counts as valid so the field can be cleared.
            if (string.IsNullOrEmpty(value)) return true;
            // Anchored patterns accept a full time with hour 0-23 and minutes as one digit or
            // 00-59, an hour followed by a colon, a lone colon, a colon followed by minutes, or a
            // bare number 0-59. For example "23:" passes and "24:" fails.
            return new[]
            {
                @"([0-9]|1[0-9]|2[0-3]):([0-9]|[0-5][0-9])",
                @"([0-9]|1[0-9]|2[0-3]):",
                @":",
                @":([0-9]|[0-5][0-9])",
                @"([0-9]|[0-5][0-9])"
            }.Select(p => "^" + p + "$").ToList().Any(p => Regex.IsMatch(value, p));
        }
    }
}
