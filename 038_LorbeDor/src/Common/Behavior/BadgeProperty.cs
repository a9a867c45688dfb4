/*
 * Defines two bool attached properties, DisplayBadge and IsError, with the static get and set
 * accessors that XAML needs to read and write them on any DependencyObject.
 */
using System.Windows;

namespace LorbeDor.Common.Behavior
{
    public static class BadgeProperty
    {
        /// <summary>
        /// Defaults to false and binds two-way unless a binding says otherwise, so a control
        /// changing it writes back to the bound source.
        /// </summary>
        public static readonly DependencyProperty DisplayBadgeProperty =
            DependencyProperty.RegisterAttached(
                "DisplayBadge",
                typeof(bool),
                typeof(BadgeProperty),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
        );

        /// <summary>
        /// Same default and two-way binding as DisplayBadge.
        /// </summary>
        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.RegisterAttached(
                "IsError",
                typeof(bool),
                typeof(BadgeProperty),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
        );

        public static bool GetDisplayBadge(DependencyObject obj)
        {
            return (bool)obj.GetValue(DisplayBadgeProperty);
        }

        public static void SetDisplayBadge(DependencyObject obj, bool value)
        {
            obj.SetValue(DisplayBadgeProperty, value);
        }

        public static bool GetIsError(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsErrorProperty);
        }

        public static void SetIsError(DependencyObject obj, bool value)
        {
            obj.SetValue(IsErrorProperty, value);
        }

    }

}
