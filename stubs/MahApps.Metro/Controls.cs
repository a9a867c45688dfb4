// Stand-in for MahApps.Metro 1.x (package not served here): MetroWindow, MetroContentControl and the
// XAML namespace, with only the members that the Elravo views use.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
[assembly: XmlnsPrefix("http://metro.mahapps.com/winfx/xaml/controls", "controls")]

namespace MahApps.Metro.Controls
{
    /// <summary>The window class of the Metro style; a plain WPF window with its title bar brushes here.</summary>
    public class MetroWindow : Window
    {
        public static readonly DependencyProperty WindowTitleBrushProperty =
            DependencyProperty.Register(nameof(WindowTitleBrush), typeof(Brush), typeof(MetroWindow), new PropertyMetadata(Brushes.SteelBlue));

        public static readonly DependencyProperty NonActiveWindowTitleBrushProperty =
            DependencyProperty.Register(nameof(NonActiveWindowTitleBrush), typeof(Brush), typeof(MetroWindow), new PropertyMetadata(Brushes.Gray));

        public Brush WindowTitleBrush
        {
            get { return (Brush)GetValue(WindowTitleBrushProperty); }
            set { SetValue(WindowTitleBrushProperty, value); }
        }

        public Brush NonActiveWindowTitleBrush
        {
            get { return (Brush)GetValue(NonActiveWindowTitleBrushProperty); }
            set { SetValue(NonActiveWindowTitleBrushProperty, value); }
        }
    }

    /// <summary>Content control that animates its content on load while TransitionsEnabled is true.</summary>
    public class MetroContentControl : ContentControl
    {
        public static readonly DependencyProperty TransitionsEnabledProperty =
            DependencyProperty.Register(nameof(TransitionsEnabled), typeof(bool), typeof(MetroContentControl), new FrameworkPropertyMetadata(true));

        public bool TransitionsEnabled
        {
            get { return (bool)GetValue(TransitionsEnabledProperty); }
            set { SetValue(TransitionsEnabledProperty, value); }
        }
    }
}

namespace MahApps.Metro.Controls.Dialogs
{
    /// <summary>The views import this namespace without using a member of it; this type only makes it exist.</summary>
    public static class DialogNamespace
    {
    }
}

namespace MahApps.Metro.Behaviours
{
    /// <summary>The views import this 1.x namespace without using a member of it; this type only makes it exist.</summary>
    public static class BehavioursNamespace
    {
    }
}
