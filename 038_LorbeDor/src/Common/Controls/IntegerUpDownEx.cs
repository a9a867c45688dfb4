/*
 * IntegerUpDown that accepts only typed digits and keeps the text an integer, without the input
 * method. Each text change is checked right away. Values above a positive Maximum are capped and
 * text that doesn't parse reverts. Values below a positive Minimum are raised only when focus
 * leaves, so partial entries such as "1" on the way to "15" can still be typed.
 */
using Xceed.Wpf.Toolkit;
using System;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace LorbeDor.Common.Controls
{
    public class IntegerUpDownEx : IntegerUpDown
    {
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Applying the template here makes the TextBox part available so input-method support
            // can be turned off before the user types.
            ApplyTemplate();
            TextBox.SetValue(InputMethod.IsInputMethodEnabledProperty, false);

            // When only Minimum is set it becomes the default, and an empty box then displays it.
            if (Minimum != null)
            {
                if (DefaultValue == null)
                {
                    DefaultValue = Minimum.Value;
                }
            }

            DisplayDefaultValueOnEmptyText = DefaultValue != null;
        }

        protected override void OnTextChanged(string oldValue, string newValue)
        {
            if (TextBox == null) return;

            // Maximum is nullable, so a null Maximum makes the comparison false and no cap is
            // applied. For example, with Maximum 100, typing "150" becomes "100" with the caret
            // kept at its previous index.
            if (Maximum > 0 && int.TryParse(TextBox.Text, out int maxValue))
            {
                if (maxValue > Maximum)
                {
                    int index = TextBox.SelectionStart;
                    TextBox.Text = Maximum.ToString();
                    TextBox.Select(index, 0);
                }
            }


            // Reads TextBox.Text, which the capping step above may have just rewritten, not
            // newValue.
            if (!string.IsNullOrEmpty(TextBox.Text) &&
                !int.TryParse(TextBox.Text, out int outResult))
            {
                TextBox.Text = oldValue;
                TextBox.Select(TextBox.Text.Length, 0);
            }
            else
            {
                base.OnTextChanged(oldValue, newValue);
            }
        }

        protected override void OnPreviewLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (TextBox == null)
                return;
            // For example, with Minimum 5, leaving the box with "2" rewrites it to "5"; a Minimum
            // of 0 or less is not enforced here.
            if (Minimum > 0 && int.TryParse(TextBox.Text, out int minValue))
            {
                if (minValue < Minimum)
                {
                    int index = TextBox.SelectionStart;
                    TextBox.Text = Minimum.ToString();
                    TextBox.Select(index, 0);
                }
            }

            base.OnPreviewLostKeyboardFocus(e);
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Marking non-digit input as handled drops it, so characters such as "-" or "." cannot
            // be typed.
            e.Handled = !Regex.IsMatch(e.Text, "^[0-9]+$");
        }
    }
}
