/*
 * Shows a message together with a progress percentage. Setting the integer ProgressPercentValue
 * fires a change callback that writes the value into ProgressPercentTextBlock as text, while
 * Message is only stored for binding.
 */
using System.Windows;
using System.Windows.Controls;

namespace LorbeDor.Common.UserControls
{
  /// <summary>
  /// ProgressBarMessageUserControl.xaml の相互作用ロジック
  /// </summary>
  public partial class ProgressBarMessageUserControl : UserControl
  {
    public ProgressBarMessageUserControl()
    {
      InitializeComponent();
    }

    public static readonly DependencyProperty MessageProperty
      = DependencyProperty.Register("Message", typeof(string), typeof(ProgressBarMessageUserControl), new FrameworkPropertyMetadata(""));

    /// <summary>
    /// The default is 0, and change callbacks do not run for the default value, so the text block
    /// keeps its markup text until a value other than 0 is first set.
    /// </summary>
    public static readonly DependencyProperty ProgressPercentValueProperty
      = DependencyProperty.Register("ProgressPercentValue", typeof(int), typeof(ProgressBarMessageUserControl), new FrameworkPropertyMetadata(0, OnProgressPercentValueChanged));


    public string Message
    {
      get { return (string)GetValue(MessageProperty); }
      set { SetValue(MessageProperty, value); }
    }

    public int ProgressPercentValue
    {
      get { return (int)GetValue(ProgressPercentValueProperty); }
      set { SetValue(ProgressPercentValueProperty, value); }
    }

    private static void OnProgressPercentValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      var instance = obj as ProgressBarMessageUserControl;

      if (instance == null) return;

      var value = (int)e.NewValue;

      // The value is not clamped, so 42 becomes "42%", and 150 or -5 are shown as "150%" or "-5%".
      instance.ProgressPercentTextBlock.Text = $"{value.ToString()}%";
    }
  }
}
