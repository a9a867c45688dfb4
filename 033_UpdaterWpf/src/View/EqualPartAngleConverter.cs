using System;
using System.Globalization;
using System.Windows.Data;

namespace Updater.Wpf.View
{
    /// <summary>
    /// Turns the index of an indicator bar into its angle when the circle is split into Count equal parts.
    /// </summary>
    public class EqualPartAngleConverter : IValueConverter
    {
        public int Count { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 360.0 / Count * System.Convert.ToInt32(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
