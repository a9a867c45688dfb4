using System;
using System.Globalization;
using System.Windows.Data;

namespace TwDsUi.Views.AdvControls
{
    /// <summary>
    /// Radio button for one value of an enum property: checked while the property holds the value
    /// named by ConverterParameter; checking it sets that value.
    /// </summary>
    public class EnumRadioConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == (string)parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? Enum.Parse(targetType, (string)parameter) : Binding.DoNothing;
        }
    }
}
