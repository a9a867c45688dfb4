/*
 * Code-behind of the language selection page; it only loads XAML.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class LanguageSelect : UserControl
    {
        public LanguageSelect()
        {
            InitializeComponent();
        }
    }
}
