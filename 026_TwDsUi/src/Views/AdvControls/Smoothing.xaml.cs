/*
 * Keeps the smoothing-level text box a whole number within the Minimum and Maximum of the slider
 * named removeBlankLevelSlider. TextChanged clamps the text and stores it in a field. KeyDown
 * filters keys and commits on Enter. LostFocus restores the last value that parsed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// Smoothing.xaml の相互作用ロジック
    /// </summary>
    public partial class Smoothing : UserControl
    {
        public Smoothing()
        {
            InitializeComponent();
        }


        private int m_SmoothingLevel;

        private void TextBox_TextChanged(System.Object sender, TextChangedEventArgs e)
        {
            try
            {
                // The bounds are doubles, so the clamp yields a double whose text is parsed again;
                // if the slider ran from 0 to 10, typing 25 would show 10, and text that fails to
                // parse leaves the field as it was.
                txtSmoothingLevel.Text = Math.Max(removeBlankLevelSlider.Minimum, Math.Min(removeBlankLevelSlider.Maximum, int.Parse(txtSmoothingLevel.Text))).ToString();
                m_SmoothingLevel = int.Parse(txtSmoothingLevel.Text);
                txtSmoothingLevel.CaretIndex = txtSmoothingLevel.Text.Length;
            }
            catch (Exception ex)
            {
            }
        }

        private void txtSmoothingLevel_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter puts back the last good value and moves focus to the next element, marking
                // the key handled.
                txtSmoothingLevel.Text =  m_SmoothingLevel.ToString();
                (e.OriginalSource as UIElement).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
                return;
            }
            else if (e.Key == Key.OemMinus)
            {
                if (txtSmoothingLevel.Text.IndexOf("-") >= 0)
                {
                    e.Handled = true;
                }
            }
            else if ((int)e.Key >= (int)Key.D0 && (int)e.Key <= (int)Key.D9)
            {
            }
            else if ((int)e.Key >= (int)Key.NumPad0 && (int)e.Key <= (int)Key.NumPad9)
            {
            }
            else if (e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Tab || e.Key == Key.OemMinus)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtSmoothingLevel_LostFocus(System.Object sender, RoutedEventArgs e)
        {
            txtSmoothingLevel.Text =  m_SmoothingLevel.ToString();
        }
    }
}
