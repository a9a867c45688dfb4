/*
 * Swaps a MetroWindow's title brush between its active brush and NonActiveWindowTitleBrush. While
 * the window is shown inactive, an attached property keeps the active brush, and its presence or
 * absence records which of the two states the window is in. GetOwnedWindows lists the windows
 * owned by an application's main window or by a given window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MahApps.Metro.Controls;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>Shows owned windows' title bars as active or inactive with the application's activation.</summary>
    public static class WindowTitleStateManager
    {
        private static readonly DependencyProperty ActiveTitleBrushProperty =
            DependencyProperty.RegisterAttached("ActiveTitleBrush", typeof(System.Windows.Media.Brush), typeof(WindowTitleStateManager));

        /// <summary>Windows owned by the application's main window, or by the given window.</summary>
        public static IEnumerable<Window> GetOwnedWindows(object owner)
        {
            // An Application stands for its main window; any other object that is not a Window
            // yields an empty sequence.
            Window window = owner is Application application ? application.MainWindow : owner as Window;
            return window == null ? Enumerable.Empty<Window>() : window.OwnedWindows.Cast<Window>();
        }

        public static void VaryToActive(MetroWindow window)
        {
            if (window?.GetValue(ActiveTitleBrushProperty) is System.Windows.Media.Brush brush)
            {
                window.WindowTitleBrush = brush;
                // Clearing the saved brush marks the window as active again, so the next
                // VaryToNonActive saves the current brush.
                window.ClearValue(ActiveTitleBrushProperty);
            }
        }

        public static void VaryToNonActive(MetroWindow window)
        {
            // The null check keeps a second call from overwriting the saved active brush with the
            // inactive one.
            if (window != null && window.GetValue(ActiveTitleBrushProperty) == null)
            {
                window.SetValue(ActiveTitleBrushProperty, window.WindowTitleBrush);
                window.WindowTitleBrush = window.NonActiveWindowTitleBrush;
            }
        }
    }
}
