/*
 * Shows WPF windows modally, centred over an owner chosen from, in order: the window passed to the
 * constructor, the thread's active WPF window, or the application's main window. The active window
 * is found by matching the native active handle against the application's open windows.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace LorbeDor.Services
{
    public abstract class DialogServiceCommon
    {
        protected DialogServiceCommon(Window owner = null)
        {
            OwnerWindow = owner;
        }

        protected bool? ShowDialog(Window targetWindow)
        {
            var owner = OwnerWindow ?? ActiveWindowGetter.Get() ?? Application.Current.MainWindow;
            // Only a loaded window is assigned as owner; if none is loaded, the dialog is shown
            // without an owner.
            if (owner is { IsLoaded: true }) targetWindow.Owner = owner;
            targetWindow.ShowInTaskbar = false;
            targetWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            return targetWindow.ShowDialog();
        }

        protected Window OwnerWindow { get; }
    }

    internal class ActiveWindowGetter
    {
        private static class NativeMethods
        {
            [DllImport("user32.dll")]
            public static extern IntPtr GetActiveWindow();
        }

        public static Window Get()
        {
            var windowHandle = NativeMethods.GetActiveWindow();
            if (windowHandle == IntPtr.Zero) return null;
            // Returns null when the active native window is not one of this application's WPF
            // windows.
            return Application.Current.Windows.OfType<Window>()
                .SingleOrDefault(window => new WindowInteropHelper(window).Handle == windowHandle);
        }
    }
}
