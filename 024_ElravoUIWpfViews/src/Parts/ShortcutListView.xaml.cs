/*
 * A shortcut list user control with no code beyond loading its XAML layout in the constructor.
 */
using Elravo.UI.Core.ViewModels.Parts;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// ShortcutListView.xaml の相互作用ロジック
    /// </summary>
    public partial class ShortcutListView : UserControl
    {
        public ShortcutListView()
        {
            InitializeComponent();
        }
    }
}
