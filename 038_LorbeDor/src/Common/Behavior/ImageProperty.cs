/*
 * Defines an ImageSource attached property that binds two-way by default and starts as null, with
 * static accessors to read and write it.
 */
using System.Windows;
using System.Windows.Media;

namespace LorbeDor.Common.Behavior
{
    public static class ImageProperty
    {
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.RegisterAttached(
                "ImageSource",
                typeof(ImageSource),
                typeof(ImageProperty),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
        );

        public static ImageSource GetImageSource(DependencyObject obj)
        {
            return (ImageSource)obj.GetValue(ImageSourceProperty);
        }

        /// <summary>
        /// Writes the same ImageSource property as SetImageSource.
        /// </summary>
        public static void SetDisplayBadge(DependencyObject obj, ImageSource value)
        {
            obj.SetValue(ImageSourceProperty, value);
        }

        /// <summary>
        /// XAML resolves the attached ImageSource setter by this Set-prefixed name.
        /// </summary>
        public static void SetImageSource(DependencyObject obj, ImageSource value)
        {
            obj.SetValue(ImageSourceProperty, value);
        }


    }
}
