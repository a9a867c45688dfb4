/*
 * Attached properties that restrict a TextBox to integers. IsNumeric filters KeyDown to digit and
 * editing keys, and on losing focus it clamps the text to the per-box Minimum and Maximum
 * properties. IsTextLimit clamps on every text change to the fixed -50..50 constants and remembers
 * the last parsed value in the private TextVal property. It puts that value back when the box
 * loses focus or Return is pressed. The two groups use separate handlers and never read each
 * other's properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TwDsUi.Behavior
{
  public class NumericBehaviors
  {
    #region IsNumeric

    public static readonly DependencyProperty IsNumericProperty
      = DependencyProperty.RegisterAttached("IsNumeric", typeof(bool), typeof(NumericBehaviors), new UIPropertyMetadata(false, IsNumericChanged));

    [AttachedPropertyBrowsableForType(typeof(TextBox))]
    public static Boolean GetIsNumeric(DependencyObject obj)
    {
      return (bool)obj.GetValue(IsNumericProperty);
    }

    [AttachedPropertyBrowsableForType(typeof(TextBox))]
    public static void SetIsNumeric(DependencyObject obj, bool value)
    {
      obj.SetValue(IsNumericProperty, value);
    }

    private static void IsNumericChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      var senderAsTextBox = sender as TextBox;

      if (senderAsTextBox != null)
      {
        // Both handlers are removed before any are added, so setting IsNumeric to true twice never
        // subscribes twice, and setting it to false leaves none; elements that are not a TextBox
        // are ignored.
        senderAsTextBox.KeyDown -= OnKeyDown;
        senderAsTextBox.LostFocus -= OnLostFocus;

        if ((bool)e.NewValue)
        {
          senderAsTextBox.KeyDown += OnKeyDown;
          senderAsTextBox.LostFocus += OnLostFocus;
        }
      }
    }

    private static void OnKeyDown(object sender, KeyEventArgs e)
    {
      if (sender is TextBox)
      {
        // Only the Key value is tested, so modifier keys such as Shift are not considered; every
        // key outside this list is marked handled.
        if (Key.D0 <= e.Key && e.Key <= Key.D9 || Key.NumPad0 <= e.Key && e.Key <= Key.NumPad9 || Key.Delete == e.Key || Key.Back == e.Key || Key.Tab == e.Key || Key.OemMinus == e.Key)
          e.Handled = false;
        else
          e.Handled = true;
      }
    }

    //-------------------START-----------------------
    private static void OnLostFocus(object sender, RoutedEventArgs e)
    {
      var tb = (sender as TextBox);
      if (tb != null)
      {
				int val;
				// Empty text is left alone. Text that parses is clamped with Minimum checked first
				// and rewritten in canonical form: with the defaults "75" becomes "50", "-80"
				// becomes "-50" and "007" becomes "7". Text that does not parse, such as "-"
				// alone, is cleared.
				if ( !string.IsNullOrEmpty( tb.Text ) ) {
					if ( int.TryParse( tb.Text, out val ) ) {
						int min	= GetMinimum( tb );
						int max = GetMaximum( tb );
						if ( val < min ) {
							tb.Text = min.ToString( );
						} else if ( max < val ) {
							tb.Text = max.ToString( );
						} else {
							tb.Text = val.ToString( );
						}
					} else {
						tb.Text = "";
					}
				}
      }
    }

    /// <summary>
    /// Read from the TextBox each time it loses focus, so a change applies from the next clamp on.
    /// </summary>
    public static readonly DependencyProperty MinimumProperty
      = DependencyProperty.RegisterAttached("Minimum", typeof(int), typeof(NumericBehaviors), new UIPropertyMetadata(-50));

    [AttachedPropertyBrowsableForType(typeof(TextBox))]
    public static int GetMinimum(DependencyObject obj)
    {
      return (int)obj.GetValue(MinimumProperty);
    }

    [AttachedPropertyBrowsableForType(typeof(TextBox))]
    public static void SetMinimum(DependencyObject obj, int value)
    {
      obj.SetValue(MinimumProperty, value);
    }

    public static readonly DependencyProperty MaximumProperty
      = DependencyProperty.RegisterAttached("Maximum", typeof(int), typeof(NumericBehaviors), new UIPropertyMetadata(50));

    [AttachedPropertyBrowsableForType(typeof(TextBox))]
    public static int GetMaximum(DependencyObject obj)
    {
      return (int)obj.GetValue(MaximumProperty);
    }

    [AttachedPropertyBrowsableForType(typeof(TextBox))]
    public static void SetMaximum(DependencyObject obj, int value)
    {
      obj.SetValue(MaximumProperty, value);
    }

    //--------------END----------------
    #endregion


    #region IsTextLimit

    public static readonly DependencyProperty IsTextLimitProperty
      = DependencyProperty.RegisterAttached("IsTextLimit", typeof(bool), typeof(NumericBehaviors), new PropertyMetadata(false, IsTextLimitChanged));

    public static Boolean GetIsTextLimit(DependencyObject obj)
    {
      return (bool)obj.GetValue(IsTextLimitProperty);
    }

    public static void SetIsTextLimit(DependencyObject obj, bool value)
    {
      obj.SetValue(IsTextLimitProperty, value);
    }

    /// <summary>
    /// Bounds for the IsTextLimit path only; the Minimum and Maximum attached properties do not
    /// affect it.
    /// </summary>
    private const int MINIMUM = -50;
    private const int MAXIMUM = 50;

    private static void IsTextLimitChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      // Handlers are added only when the value becomes true, and the target is expected to be a
      // TextBox.
      if ((bool)e.NewValue)
      {
        (sender as TextBox).TextChanged += new TextChangedEventHandler(TextChanged);
        (sender as TextBox).KeyDown += new KeyEventHandler(_KeyDown);
        (sender as TextBox).LostFocus += new RoutedEventHandler(_LostFocus);
      }
    }

    /// <summary>
    /// Per text box value restored on losing focus or pressing Return.
    /// </summary>
    private static readonly DependencyProperty TextValProperty
      = DependencyProperty.RegisterAttached("TextVal", typeof(int), typeof(NumericBehaviors), new PropertyMetadata(0));

    private static void TextChanged(object sender, TextChangedEventArgs e)
    {
      try
      {
        TextBox textbox = sender as TextBox;
        // With these bounds "120" becomes "50". Text that int.Parse rejects, such as "", "-" or
        // letters, throws, and the empty catch leaves both the text and TextVal unchanged.
        textbox.Text = Math.Max(MINIMUM, Math.Min(MAXIMUM, int.Parse(textbox.Text))).ToString();
        textbox.SetValue(TextValProperty, int.Parse(textbox.Text));
        textbox.Select(textbox.Text.Length, 0);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Replaces whatever is shown with the last value TextChanged accepted, or 0 if none has been,
    /// so an unparsable entry reverts.
    /// </summary>
    private static void _LostFocus(object sender, RoutedEventArgs e)
    {
      (sender as TextBox).Text = ((int)(sender as TextBox).GetValue(TextValProperty)).ToString();
    }
    private static void _KeyDown(object sender, KeyEventArgs e)
    {
      TextBox tb = sender as TextBox;
      // Return restores the same remembered value as losing focus.
      if (e.Key == Key.Return)
        tb.Text = ((int)tb.GetValue(TextValProperty)).ToString();
    }
    #endregion
  }
}
