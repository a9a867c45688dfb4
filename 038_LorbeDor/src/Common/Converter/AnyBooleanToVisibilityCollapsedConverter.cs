/*
 * Multi-binding converter that shows the target when at least one bound value is boolean true and
 * collapses it otherwise.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace LorbeDor.Common.Converter
{
    public class AnyBooleanToVisibilityCollapsedConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-bool values, such as unset bindings, count as false, and an empty array yields
            // Collapsed.
            return values.Any(v => v is bool b && b) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
