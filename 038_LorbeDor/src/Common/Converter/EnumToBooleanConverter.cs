/*
 * Converter between an enum value and a bool for a single named member passed as the converter
 * parameter, in the style of radio-button bindings.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LorbeDor.Common.Converter
{
    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(parameter is string command))
                return DependencyProperty.UnsetValue;
            // Parameter names that are not members of the bound value's enum type give UnsetValue
            // rather than an exception from Enum.Parse. For example, "Daily" bound to Mode.Daily
            // yields true.
            if(!Enum.IsDefined(value.GetType(),command))
                return DependencyProperty.UnsetValue;
            object paramValue = Enum.Parse(value.GetType(), command);
            return value.Equals(paramValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(parameter is string command))
                return DependencyProperty.UnsetValue;
            // Only a true value writes back; false gives UnsetValue, so a control that becomes
            // unchecked leaves the source unchanged.
            if (value == null || (bool)value == false)
                return DependencyProperty.UnsetValue;
            return Enum.Parse(targetType, command);
        }
    }
}
