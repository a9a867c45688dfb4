/*
 * Shows a modal list of specific cultures, preselecting the current culture, and returns the
 * culture picked with the button, or the LangIDGetter culture otherwise.
 */
using CommonLibrary.Models._LangID;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace CommonWindowLibrary.Views
{
    /// <summary>
    /// SelectLanguageWindow.xaml の相互作用ロジック
    /// </summary>
    public sealed partial class SelectLanguageWindow : Window
    {
        public SelectLanguageWindow()
        {
            InitializeComponent();

            LangList.ItemsSource =
                CultureInfo.GetCultures(CultureTypes.AllCultures).
                            Where(c => !c.IsNeutralCulture);
            LangList.SelectedItem = CultureInfo.CurrentCulture;

            // This default is what the dialog returns if it is closed without clicking the button.
            Culture = new LangIDGetter().GetCulture();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            Culture = (CultureInfo)LangList.SelectedItem;
            this.Close();
        }

        public CultureInfo DisplayCultureDialog()
        {
            // Blocks until the window closes, so Culture holds the final result.
            ShowDialog();
            return Culture;
        }

        CultureInfo Culture { get; set; }
    }
}
