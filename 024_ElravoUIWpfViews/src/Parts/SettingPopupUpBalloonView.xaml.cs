/*
 * The upward balloon part of the setting popup; it only exposes a bindable
 * ParameterSelectedCommand dependency property, which is null by default.
 */
using System.Windows;
using System.Windows.Input;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SettingPopupUpBalloonView.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingPopupUpBalloonView
    {
        public ICommand ParameterSelectedCommand
        {
            get { return (ICommand)GetValue(ParameterSelectedCommandProperty); }

            set { SetValue(ParameterSelectedCommandProperty, value); }
        }

        /// <summary>
        /// The property is registered on this type under its own name, and its default value is
        /// null.
        /// </summary>
        public static readonly DependencyProperty ParameterSelectedCommandProperty =
            DependencyProperty.Register(nameof(ParameterSelectedCommand), typeof(ICommand), typeof(SettingPopupUpBalloonView),
                new UIPropertyMetadata(null));

        public SettingPopupUpBalloonView()
        {
            InitializeComponent();
        }
    }
}
