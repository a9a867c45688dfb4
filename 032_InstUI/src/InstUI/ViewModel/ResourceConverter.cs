/*
 * WPF value converter that treats the bound value as a string dictionary and returns the entry
 * named by the converter parameter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Globalization;

namespace InstUI.ViewModel
{
    public class ResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Dictionary<string, string> data = (Dictionary<string, string>)value;
            string key = (string)parameter;
            string converted = null;
            // A missing key gives null rather than an exception; a value that is not a
            // Dictionary<string, string> fails the cast.
            if (data.ContainsKey(key))
            {
                converted = data[key];
            }
            return converted;
        }

        public object  ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (string)value;
        }
    }
}
