/*
 * Builds a hinted text box by placing a TextBlock over a TextBox in one Grid cell. The hint's text
 * follows the WaterMark dependency property, and its visibility follows the box's text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LorbeDor.Common.UserControls
{
    /// <summary>A text box that shows a grey hint (WaterMark) while its text is empty.</summary>
    public class WaterMarkTextBox : UserControl
    {
        /// <summary>
        /// The change callback copies the new value straight into the hint TextBlock; the default
        /// "" shows no hint text.
        /// </summary>
        public static readonly DependencyProperty WaterMarkProperty =
            DependencyProperty.Register(nameof(WaterMark), typeof(string), typeof(WaterMarkTextBox), new PropertyMetadata(string.Empty, (d, e) => ((WaterMarkTextBox)d).waterMark.Text = (string)e.NewValue));

        /// <summary>The inner text box, for behaviors that filter its input.</summary>
        public readonly TextBox textBox = new TextBox();

        /// <summary>
        /// Because hit testing is off, clicks pass through the hint to the text box beneath it.
        /// </summary>
        private readonly TextBlock waterMark = new TextBlock
        {
            IsHitTestVisible = false,
            Foreground = Brushes.Gray,
            Margin = new Thickness(4, 2, 0, 0),
        };

        public WaterMarkTextBox()
        {
            var grid = new Grid();
            grid.Children.Add(textBox);
            // The hint is added after the text box, so it is drawn on top of it.
            grid.Children.Add(waterMark);
            Content = grid;
            // Visibility changes only on TextChanged; with the initial empty text, the hint starts
            // visible.
            textBox.TextChanged += (s, e) => waterMark.Visibility = string.IsNullOrEmpty(textBox.Text) ? Visibility.Visible : Visibility.Collapsed;
        }

        public string WaterMark
        {
            get { return (string)GetValue(WaterMarkProperty); }
            set { SetValue(WaterMarkProperty, value); }
        }
    }
}
