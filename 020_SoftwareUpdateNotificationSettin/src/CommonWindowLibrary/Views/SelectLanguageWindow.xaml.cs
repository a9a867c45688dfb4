/*
 * Shows a dialog listing every non-neutral culture and returns the one the user confirms with the
 * button, or the culture read from the language file when the window closes any other way.
 */
using CommonLibrary.Models._LangID;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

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

            // 言語一覧を取得する
            var Langs = CultureInfo.GetCultures(CultureTypes.AllCultures);

            // Neutral cultures are filtered out, so en-US is listed but en is not.
            LangList.ItemsSource = Langs.Where(c => !c.IsNeutralCulture);
            LangList.SelectedItem = CultureInfo.CurrentCulture;

            // ランゲージファイルから言語コードを取り出す
            var langIDGetter = new LangIDGetter();
            // This default is what DisplayCultureDialog returns if the window is closed without
            // pressing the button.
            Culture = langIDGetter.GetCulture();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            Culture = (CultureInfo)LangList.SelectedItem;

            Close();
        }

        /// <summary>
        /// ダイアログを表示する
        /// </summary>
        /// <returns>選択された言語を返す</returns>
        public CultureInfo DisplayCultureDialog()
        {
            ShowDialog();
            return Culture;
        }

        private CultureInfo Culture { get; set; }
    }
}
