/*
 * A print settings user control whose layout is defined in XAML, plus a one-way multi-value
 * converter that reports whether two bound values are the same object.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// Interaction logic for PrintSettingsView.xaml
    /// </summary>
    public partial class PrintSettingsView : UserControl
    {
        public PrintSettingsView()
        {
            InitializeComponent();
        }
    }

    public class CompareObjectToBooleanConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] value, System.Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            // object == compares references, so two equal numbers boxed separately give false, and
            // fewer than two values throws from the indexer.
            return (value[0] == value[1]);
        }

        public object[] ConvertBack(object value, System.Type[] type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
