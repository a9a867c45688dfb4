/*
 * Selects all text when the box gains focus, and puts "0" into a box that loses focus while empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace LorbeDor.Views.UserControls
{
    internal class TextBoxEx : TextBox
    {
        public TextBoxEx()
        {
            GotFocus += (sender, e) =>
            {
                SelectAll();
            };

            LostFocus += (sender, e) =>
            {
				if (string.IsNullOrEmpty(Text)) {
                    Text = "0";
                }
            };

            PreviewMouseDown += (sender, e) =>
            {
                // Swallowing the first click stops it from placing the caret, so the SelectAll
                // done on focus remains.
                if (IsFocused) return;

                e.Handled = true;
                
                Focus();
            };
        }
    }
}
