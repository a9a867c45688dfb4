/*
 * Restricts a TextBox to a regex, by default printable ASCII and whitespace: each TextChanged
 * either records the text as the last good value or restores that value and puts the caret back
 * where the rejected input was inserted.
 */
using Microsoft.Xaml.Behaviors;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

// ReSharper disable once CheckNamespace
namespace LorbeDor.Common.Behavior
{
    public class AsciiTextboxBehavior : Behavior<TextBox>
    {
        private string _lastValue = string.Empty;

        /// <summary>
        /// Derived behaviors override this pattern; empty text is accepted before the regex runs.
        /// </summary>
        protected virtual string pattern { get; } = @"^[\x20-\x7E\s]+$";

        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.TextChanged += this.AssociatedObject_TextChanged;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.TextChanged -= this.AssociatedObject_TextChanged;
            base.OnDetaching();
        }

        private void AssociatedObject_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = (TextBox)sender;

            textBox.SetValue(InputMethod.IsInputMethodEnabledProperty, false);

            if (string.IsNullOrEmpty(textBox.Text) || Regex.Match(textBox.Text, pattern).Success)
            {
                this._lastValue = textBox.Text;
            }
            else
            {
                textBox.Text = this._lastValue;
                if (e.Changes.Any())
                {
                    // Caret goes to the offset of the last insertion: typing é at offset 2 of
                    // "abcd" restores "abcd" with the caret at 2.
                    int offset = e.Changes.Where(tc => tc.AddedLength > 0).Select(tc => tc.Offset).Last();
                    textBox.SelectionStart = offset;
                }

            }
        }
    }
}
