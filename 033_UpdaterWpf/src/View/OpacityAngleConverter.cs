using System;
using System.Globalization;
using System.Windows.Data;

namespace Updater.Wpf.View
{
    /// <summary>
    /// Fades an indicator bar by its angle: 0 degrees is opaque, a full turn transparent.
    /// </summary>
    public class OpacityAngleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 1.0 - (System.Convert.ToDouble(value) % 360.0) / 360.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
