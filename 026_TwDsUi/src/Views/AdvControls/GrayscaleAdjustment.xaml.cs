/*
 * Keeps two text boxes, brightness and contrast, holding whole numbers from -50 to 50. Each box
 * has three handlers over one backing field. TextChanged parses and clamps the text and stores it
 * in the field. KeyDown filters keys and commits on Enter. LostFocus writes the field back, so
 * text that never parsed gives way to the last good value. The contrast handlers are the same code
 * as the brightness ones, with a different box and field.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// GrayscaleAdjustment.xaml の相互作用ロジック
    /// </summary>
    public partial class GrayscaleAdjustment : UserControl
    {
        public GrayscaleAdjustment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Last text that parsed, already clamped to -50..50; it starts at 0 and is what Enter and
        /// focus loss put back.
        /// </summary>
        private int m_Brightness;
        private int m_Contrast;

        private void txtBrightness_TextChanged(System.Object sender, TextChangedEventArgs e)
        {
            try
            {
                // Typing 75 gives Min(50, 75) = 50, then Max(-50, 50) = 50, so the box shows 50; a
                // lone "-" or empty text throws in int.Parse, and the catch leaves the field
                // unchanged.
                txtBrightness.Text = Math.Max(-50, Math.Min(50, int.Parse(txtBrightness.Text))).ToString();
                m_Brightness = int.Parse(txtBrightness.Text);
                // The text was just replaced, so the caret is put back after the last character
                // for typing to go on.
                txtBrightness.CaretIndex = txtBrightness.Text.Length;
            }
            catch (Exception ex)
            {
            }
        }

        private void txtBrightness_LostFocus(System.Object sender, RoutedEventArgs e)
        {
            txtBrightness.Text =  m_Brightness.ToString();
        }

        private void txtBrightness_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtBrightness.Text =  m_Brightness.ToString();
                (e.OriginalSource as UIElement).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
                return;
            }
            else if (e.Key == Key.OemMinus)
            {
                // A minus is refused when the text already holds one, so this key adds at most one
                // sign.
                if (txtBrightness.Text.IndexOf("-") >= 0)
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
                // Any other key, including the keypad minus, is marked handled.
                e.Handled = true;
            }
        }


        private void txtContrast_TextChanged(System.Object sender, TextChangedEventArgs e)
        {
            try
            {
                txtContrast.Text = Math.Max(-50, Math.Min(50, int.Parse(txtContrast.Text))).ToString();
                m_Contrast = int.Parse(txtContrast.Text);
                txtContrast.CaretIndex = txtContrast.Text.Length;
            }
            catch (Exception ex)
            {
            }
        }

        private void txtContrast_LostFocus(System.Object sender, RoutedEventArgs e)
        {
            txtContrast.Text =  m_Contrast.ToString();
        }

        private void txtContrast_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtContrast.Text =  m_Contrast.ToString();
                (e.OriginalSource as UIElement).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
                return;
            }
            else if (e.Key == Key.OemMinus)
            {
                if (txtContrast.Text.IndexOf("-") >= 0)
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
    }
}
