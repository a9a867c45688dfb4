/*
 * Binds each radio button to one FrequencyCheckUpdate value, which is passed as the converter
 * parameter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace SoftwareUpdateNotificationSetting.Views.Converter
{
    public class FrequencyCheckUpdate2BooleanConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                //RadioButtonから呼ばれた場合
                var usermode = (CommonLibrary.Models._ApplicationSettings.FrequencyCheckUpdate)value;
                var parameterMode = (CommonLibrary.Models._ApplicationSettings.FrequencyCheckUpdate)parameter;
                // A button is checked only when its parameter equals the bound value; a failed
                // cast, such as a null value or parameter, gives false.
                return usermode == parameterMode;

            }
            catch
            {
                return false;

            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                //RadioButtonからのみ呼ばれるValueはここではbool型
                if ((bool)value == false)
                {
                    // Unchecking returns UnsetValue so that the button being cleared does not
                    // overwrite the value just written by the newly checked one, which writes back
                    // its own parameter.
                    return System.Windows.DependencyProperty.UnsetValue;
                }

                return (CommonLibrary.Models._ApplicationSettings.FrequencyCheckUpdate)parameter;

            }
            catch
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }
        }
    }
}
