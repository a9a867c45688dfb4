/*
 * Implements a notification bar that appears and disappears through two storyboards looked up as
 * resources, driven by the IsActive dependency property. Show sets IsActive to true and schedules
 * it back to false after a delay on the caller's synchronization context, while Close and the
 * close button set it to false at once. Every change of IsActive, whether from code or a two-way
 * binding, starts the matching storyboard. NotificationType selects the button styles,
 * ShowIndicator toggles the loading arc, and the remaining properties carry the title, the text,
 * and up to three button captions, commands and visibilities. Size-change handlers resize a spacer
 * so the message and buttons do not overlap.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LorbeDor.Common.UserControls
{
  public partial class SnackBarUserControl : UserControl
  {
    public SnackBarUserControl()
    {
      InitializeComponent();

      // Change callbacks do not run for default values, so the constructor applies them by hand;
      // with IsActive and ShowIndicator both false, the control and LoadingArc start Collapsed.
      Visibility = IsActive ? Visibility.Visible : Visibility.Collapsed;
      LoadingArc.Visibility = ShowIndicator ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// 指定した時間だけ表示する
    /// </summary>
    /// <param name="showDuration">表示時間</param>
    public void Show(TimeSpan? showDuration = null)
    {
      // Setting true while the bar is already active is no change, so the display storyboard does
      // not restart, but a new timer is still scheduled below.
      IsActive = true;

      // Each call schedules its own timer and none is cancelled: Show at 0 s with the 10 s
      // default, then again at 8 s, hides the bar at 10 s, not 18 s. A null duration means 10
      // seconds. Show must run on a thread that has a synchronization context, such as the UI
      // thread, or FromCurrentSynchronizationContext throws; that context is what brings the reset
      // back onto the caller's thread.
      Task.Delay(showDuration ?? TimeSpan.FromSeconds(10)).ContinueWith(_ => IsActive = false,
          TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// 手動で終了させるために呼び出される
    /// </summary>
    public void Close()
    {
      // Only clears IsActive; a pending timer from Show still fires later and sets false again,
      // which is no change and starts no storyboard.
      IsActive = false;
    }


    /// <summary>
    /// IsActiveプロパティのラッパー
    /// プロパティ一覧を見やすくする意味しかない。
    /// </summary>
    public bool IsActive { get => (bool)GetValue(IsActiveProperty); set => SetValue(IsActiveProperty, value); }

    /// <summary>
    /// IsActiveプロパティで依存関係プロパティシステムにキーをつけるために使用する。
    /// </summary>
    public static readonly DependencyProperty IsActiveProperty =
        DependencyProperty.Register(nameof(IsActive), typeof(bool), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata(false,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnIsActiveChanged));

    private static void OnIsActiveChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      var instance = obj as SnackBarUserControl;

      if (instance == null) return;

      // True starts DisplayStoryboard and false starts CloseStoryboard; the callback runs only on
      // a real change, so two Close calls in a row start CloseStoryboard once.
      var animationName = (bool)e.NewValue ? DisplayStoryboadName : CloseStoryboadName;

      StartAnimation(instance, animationName);
    }

    /// <summary>
    /// ShowIndicatorPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない。
    /// </summary>
    public bool ShowIndicator { get => (bool)GetValue(ShowIndicatorProperty); set => SetValue(ShowIndicatorProperty, value); }

    /// <summary>
    /// ShowIndicatorPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty ShowIndicatorProperty =
        DependencyProperty.Register(nameof(ShowIndicator), typeof(bool), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata(false,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnShowIndicatorChanged));

    private static void OnShowIndicatorChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      var instance = obj as SnackBarUserControl;

      if (instance == null) return;

      // Unlike IsActive, the indicator is switched by setting Visibility directly, with no
      // animation.
      instance.LoadingArc.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// TitlePropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない。
    /// </summary>
    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

    /// <summary>
    /// TitlePropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata((string)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// TextPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない。
    /// </summary>
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

    /// <summary>
    /// TextPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register(nameof(Text), typeof(string), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata((string)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// NotificationTypePropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty NotificationTypeProperty =
        DependencyProperty.Register(nameof(NotificationType), typeof(NotificationType), typeof(SnackBarUserControl), new FrameworkPropertyMetadata(NotificationType.Normal, OnNotificationTypeChanged));

    private static void OnNotificationTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var instance = d as SnackBarUserControl;

      if (instance == null) return;

      // The default Normal never triggers this callback, so until the type is changed, the buttons
      // keep the styles given in markup.
      instance.SetButtonsStyle();
    }

    private void SetButtonsStyle()
    {
      // Error picks the plain icon style and any other type the ForDark variant. TryFindResource
      // returns null for a missing key, and the null check then leaves the current style in place.
      var closeButtonStyle = TryFindResource(NotificationType == NotificationType.Error ? "IconButtonStyle" : "IconButtonForDarkStyle") as Style;
      if (closeButtonStyle != null) CloseButton.Style = closeButtonStyle;

      var buttonStyle = TryFindResource(NotificationType == NotificationType.Error ? "TranslucentButtonStyle" : "TranslucentButtonForDarkStyle") as Style;
      if (buttonStyle != null)
      {
        // All three action buttons always receive the same style, whatever their visibility.
        new[] { LeftButton, CenterButton, RightButton }.ToList().ForEach(b => b.Style = buttonStyle);
      }
    }

    /// <summary>
    /// NotificationTypeプロパティのラッパー
    /// プロパティ一覧を見やすくする意味しかない。
    /// </summary>
    public NotificationType NotificationType { get => (NotificationType)GetValue(NotificationTypeProperty); set => SetValue(NotificationTypeProperty, value); }

    /// <summary>
    /// VisibilityRightButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty VisibilityRightButtonProperty =
        DependencyProperty.Register(nameof(VisibilityRightButton), typeof(Visibility), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata(Visibility.Collapsed,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// VisibilityRightButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public Visibility VisibilityRightButton { get => (Visibility)GetValue(VisibilityRightButtonProperty); set => SetValue(VisibilityRightButtonProperty, value); }

    /// <summary>
    /// ContentTextRightButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty ContentTextRightButtonProperty =
        DependencyProperty.Register(nameof(ContentTextRightButton), typeof(string), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata("",
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// ContentTextRightButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public string ContentTextRightButton { get => (string)GetValue(ContentTextRightButtonProperty); set => SetValue(ContentTextRightButtonProperty, value); }

    /// <summary>
    /// CommandRightButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty CommandRightButtonProperty =
        DependencyProperty.Register(nameof(CommandRightButton), typeof(ICommand), typeof(SnackBarUserControl));

    /// <summary>
    /// CommandRightButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public ICommand CommandRightButton { get => (ICommand)GetValue(CommandRightButtonProperty); set => SetValue(CommandRightButtonProperty, value); }

    /// <summary>
    /// VisibilityCenterButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty VisibilityCenterButtonProperty =
        DependencyProperty.Register(nameof(VisibilityCenterButton), typeof(Visibility), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata(Visibility.Collapsed,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// VisibilityCenterButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public Visibility VisibilityCenterButton { get => (Visibility)GetValue(VisibilityCenterButtonProperty); set => SetValue(VisibilityCenterButtonProperty, value); }

    /// <summary>
    /// ContentTextCenterButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty ContentTextCenterButtonProperty =
        DependencyProperty.Register(nameof(ContentTextCenterButton), typeof(string), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata("",
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// ContentTextCenterButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public string ContentTextCenterButton { get => (string)GetValue(ContentTextCenterButtonProperty); set => SetValue(ContentTextCenterButtonProperty, value); }

    /// <summary>
    /// CommandCenterButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty CommandCenterButtonProperty =
        DependencyProperty.Register(nameof(CommandCenterButton), typeof(ICommand), typeof(SnackBarUserControl));

    /// <summary>
    /// CommandCenterButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public ICommand CommandCenterButton { get => (ICommand)GetValue(CommandCenterButtonProperty); set => SetValue(CommandCenterButtonProperty, value); }

    /// <summary>
    ///VisibilityLeftButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty VisibilityLeftButtonProperty =
        DependencyProperty.Register(nameof(VisibilityLeftButton), typeof(Visibility), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata(Visibility.Collapsed,
                  FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// VisibilityLeftButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public Visibility VisibilityLeftButton { get => (Visibility)GetValue(VisibilityLeftButtonProperty); set => SetValue(VisibilityLeftButtonProperty, value); }

    /// <summary>
    /// ContentTextLeftButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty ContentTextLeftButtonProperty =
        DependencyProperty.Register(nameof(ContentTextLeftButton), typeof(string), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata("",
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// ContentTextLeftButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public string ContentTextLeftButton { get => (string)GetValue(ContentTextLeftButtonProperty); set => SetValue(ContentTextLeftButtonProperty, value); }

    /// <summary>
    /// CommandLeftButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty CommandLeftButtonProperty =
        DependencyProperty.Register(nameof(CommandLeftButton), typeof(ICommand), typeof(SnackBarUserControl));

    /// <summary>
    /// CommandLeftButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public ICommand CommandLeftButton { get => (ICommand)GetValue(CommandLeftButtonProperty); set => SetValue(CommandLeftButtonProperty, value); }

    /// <summary>
    /// VisibilityCloseButtonPropertyで依存関係プロパティシステムにキーをつけるために使用する
    /// </summary>
    public static readonly DependencyProperty VisibilityCloseButtonProperty =
        DependencyProperty.Register(nameof(VisibilityCloseButton), typeof(Visibility), typeof(SnackBarUserControl),
            new FrameworkPropertyMetadata(Visibility.Visible,
                  FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    /// <summary>
    /// VisibilityCloseButtonPropertyのラッパー
    /// プロパティ一覧を見やすくする意味しかない
    /// </summary>
    public Visibility VisibilityCloseButton { get => (Visibility)GetValue(VisibilityCloseButtonProperty); set => SetValue(VisibilityCloseButtonProperty, value); }

    /// <summary>
    /// Goes through Close, so a click behaves exactly like a close from code.
    /// </summary>
    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }

    /// <summary>
    /// FindResource throws if the key is not found on the control or its ancestors. A resource that
    /// is not a Storyboard makes the cast null and Begin then fails, so both keys must name
    /// storyboards.
    /// </summary>
    private static void StartAnimation(SnackBarUserControl ctrl, string animationName)
    {
      (ctrl.FindResource(animationName) as System.Windows.Media.Animation.Storyboard).Begin();
    }

    /// <summary>
    /// Looks up the storyboard the same way as StartAnimation, with the same requirement on the
    /// resource, and stops it.
    /// </summary>
    private static void StopAnimation(SnackBarUserControl ctrl, string animationName)
    {
      (ctrl.FindResource(animationName) as System.Windows.Media.Animation.Storyboard).Stop();
    }

    /// <summary>
    /// Resource keys for the two storyboards; they must match the keys declared where FindResource
    /// searches.
    /// </summary>
    private static string DisplayStoryboadName => "DisplayStoryboard";

    private static string CloseStoryboadName => "CloseStoryboard";

    /// <summary>
    /// ボタンパネルの大きさが変わったらレイアウトを調整する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ButtonPanel_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      // BaseGrid, MessagePanel and ButtonPanel sizes all feed the width check, so a size change of
      // any of them recomputes it.
      AdjustmentLayout();
    }

    /// <summary>
    /// メッセージパネルの大きさが変わったらレイアウトを調整する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MessagePanel_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      AdjustmentLayout();
    }

    private void AdjustmentLayout()
    {
      // Only the left and right margins count, since the check compares widths.
      var buttonPanelMargin = ButtonPanel.Margin.Left + ButtonPanel.Margin.Right;
      // If the space on each side of a centered message (half of BaseGrid's width minus half of
      // MessagePanel's width) exceeds the button panel's width plus its margins, the filler gets
      // width 0; otherwise it reserves that width. Example: grid 800, message 400, buttons 150
      // with margins 10 and 10 gives 400 - 200 = 200 > 170, so width 0. A 600-wide message gives
      // 400 - 300 = 100, which is not above 170, so width 170.
      SpaceFiller.Width = BaseGrid.ActualWidth / 2 - MessagePanel.ActualWidth / 2 > ButtonPanel.ActualWidth + buttonPanelMargin ? 0 : ButtonPanel.ActualWidth + buttonPanelMargin;
    }

    private void BaseGrid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      AdjustmentLayout();
    }

  }
}
