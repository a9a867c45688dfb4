/*
 * Rejects any TextBox edit that leaves one of the characters ()<>[]:;, or a space in the text,
 * restoring the last accepted text and placing the caret at the last insertion offset.
 */
using Microsoft.Xaml.Behaviors;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LorbeDor.Common.Behavior
{
    public class EmailTextboxBehavior : Behavior<TextBox>
    {

        /// <summary>
        /// Text from the last edit that held none of those characters; starts empty.
        /// </summary>
        private string _lastValue = string.Empty;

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

            string Invalid = "()<>[]:;, ";
            if (textBox.Text.Any(x => Invalid.Contains(x)))
            {
                // Setting Text raises TextChanged again, where the restored value passes and is
                // stored once more.
                textBox.Text = this._lastValue;
                if (e.Changes.Any())
                {
                    int offset = e.Changes.Where(tc => tc.AddedLength > 0).Select(tc => tc.Offset).Last();
                    textBox.SelectionStart = offset;
                }
            }
            else
            {
                this._lastValue = textBox.Text;

            }
        }
    }
}
