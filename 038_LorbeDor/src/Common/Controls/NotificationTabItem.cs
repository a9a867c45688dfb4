/*
 * TabItem with a two-way bindable Notification flag. Templates and view models can use it to flag
 * a tab, for example to show an indicator.
 */
using System.Windows;
using System.Windows.Controls;

namespace LorbeDor.Common.Controls
{
    public class NotificationTabItem : TabItem
    {
        public static readonly DependencyProperty NotificationProperty = DependencyProperty.Register("Notification",
            typeof(bool), typeof(NotificationTabItem),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool Notification
        {
            get => (bool)GetValue(NotificationProperty);
            set => SetValue(NotificationProperty, value);
        }
    }
}
