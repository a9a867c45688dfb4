/*
 * A setting-popup part that exposes a bindable ParameterSelectedCommand dependency property, which
 * is null by default, so a command can be supplied from outside.
 */
using System.Windows;
using System.Windows.Input;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SettingPopupIconListBoxButtonPartsView.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPopupIconListBoxButtonPartsView
    {
        public ICommand ParameterSelectedCommand
        {
            get { return (ICommand)GetValue(ParameterSelectedCommandProperty); }

            set { SetValue(ParameterSelectedCommandProperty, value); }
        }

        /// <summary>
        /// The property is registered on this type under its own name, and UIPropertyMetadata(null)
        /// makes the default value null.
        /// </summary>
        public static readonly DependencyProperty ParameterSelectedCommandProperty =
            DependencyProperty.Register(nameof(ParameterSelectedCommand), typeof(ICommand), typeof(SettingPopupIconListBoxButtonPartsView),
                new UIPropertyMetadata(null));

        public SettingPopupIconListBoxButtonPartsView()
        {
            InitializeComponent();
        }
    }
}
