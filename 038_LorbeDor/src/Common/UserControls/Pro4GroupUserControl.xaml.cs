/*
 * Exposes a group's name, count, image and menu settings as bindable dependency properties, so a
 * parent view fills the control purely by binding. Clicks on the edit and delete menu items are
 * turned into calls on commands that the host supplies. No state is kept in fields: every value
 * lives in the dependency property system, so bindings, styles and the click handlers all read the
 * same values. The control does nothing beyond forwarding, and what editing or deleting means is
 * left entirely to the ICommand the host binds.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LorbeDor.Common.UserControls
{
  /// <summary>
  /// Pro4GroupUserControl.xaml の相互作用ロジック
  /// </summary>
  public partial class Pro4GroupUserControl : UserControl
  {
    public Pro4GroupUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// GroupName and GroupCount are both strings defaulting to empty, so the count arrives as
    /// ready-made text and the control does no number formatting.
    /// </summary>
    public static readonly DependencyProperty GroupNameProperty
      = DependencyProperty.Register(nameof(GroupName), typeof(string), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(""));

    public static readonly DependencyProperty GroupCountProperty
      = DependencyProperty.Register(nameof(GroupCount), typeof(string), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(""));

    /// <summary>
    /// ImageSource defaults to null, so no image is shown until one is bound or set.
    /// </summary>
    public static readonly DependencyProperty ImageSourceProperty
      = DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// MenuVisibility defaults to Collapsed, so a host must set it to Visible for anything bound to
    /// it to appear.
    /// </summary>
    public static readonly DependencyProperty MenuVisibilityProperty
      = DependencyProperty.Register(nameof(MenuVisibility), typeof(Visibility), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(Visibility.Collapsed));

    public static readonly DependencyProperty EditableMenuItemTextProperty
      = DependencyProperty.Register(nameof(EditableMenuItemText), typeof(string), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(""));

    /// <summary>
    /// Both commands default to null, and the click handlers check for that, so an unbound command
    /// makes its menu item do nothing instead of throwing.
    /// </summary>
    public static readonly DependencyProperty EditMenuCommandProperty
     = DependencyProperty.Register(nameof(EditMenuCommand), typeof(ICommand), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// Each parameter is handed as-is to its command's Execute, so one command instance can serve
    /// many controls, each passing its own parameter.
    /// </summary>
    public static readonly DependencyProperty EditMenuCommandParameterProperty
      = DependencyProperty.Register(nameof(EditMenuCommandParameter), typeof(object), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(null));

    public static readonly DependencyProperty DeleteMenuCommandProperty
      = DependencyProperty.Register(nameof(DeleteMenuCommand), typeof(ICommand), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(null));

    public static readonly DependencyProperty DeleteMenuCommandParameterProperty
      = DependencyProperty.Register(nameof(DeleteMenuCommandParameter), typeof(object), typeof(Pro4GroupUserControl), new FrameworkPropertyMetadata(null));


    public string GroupName
    {
      get { return (string)GetValue(GroupNameProperty); }
      set { SetValue(GroupNameProperty, value); }
    }

    public string GroupCount
    {
      get { return (string)GetValue(GroupCountProperty); }
      set { SetValue(GroupCountProperty, value); }
    }

    public ImageSource ImageSource
    {
      get { return (ImageSource)GetValue(ImageSourceProperty); }
      set { SetValue(ImageSourceProperty, value); }
    }

    public Visibility MenuVisibility
    {
      get { return (Visibility)GetValue(MenuVisibilityProperty); }
      set { SetValue(MenuVisibilityProperty, value); }
    }

    public string EditableMenuItemText
    {
      get { return (string)GetValue(EditableMenuItemTextProperty); }
      set { SetValue(EditableMenuItemTextProperty, value); }
    }

    public ICommand EditMenuCommand
    {
      get { return (ICommand)GetValue(EditMenuCommandProperty); }
      set { SetValue(EditMenuCommandProperty, value); }
    }

    public object EditMenuCommandParameter
    {
      get { return GetValue(EditMenuCommandParameterProperty); }
      set { SetValue(EditMenuCommandParameterProperty, value); }
    }

    public ICommand DeleteMenuCommand
    {
      get { return (ICommand)GetValue(DeleteMenuCommandProperty); }
      set { SetValue(DeleteMenuCommandProperty, value); }
    }

    public object DeleteMenuCommandParameter
    {
      get { return GetValue(DeleteMenuCommandParameterProperty); }
      set { SetValue(DeleteMenuCommandParameterProperty, value); }
    }

    private void EditMenuItem_Click(object sender, RoutedEventArgs e)
    {
      // Execute is called directly, without a CanExecute check; the null-conditional skips the
      // call when no command is bound.
      EditMenuCommand?.Execute(EditMenuCommandParameter);
    }

    private void DeleteMenuItem_Click(object sender, RoutedEventArgs e)
    {
      // Uses the delete command with its own separate parameter, so the edit and delete actions
      // can act on different objects.
      DeleteMenuCommand?.Execute(DeleteMenuCommandParameter);
    }
  }
}
