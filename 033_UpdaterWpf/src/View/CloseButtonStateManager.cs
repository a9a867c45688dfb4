using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Updater.Wpf.View
{
    /// <summary>
    /// Enables or greys out the close (X) item of a window's system menu while a step must not be
    /// interrupted.
    /// </summary>
    public class CloseButtonStateManager
    {
        private const uint SC_CLOSE = 0xF060;
        private const uint MF_BYCOMMAND = 0x0000;
        private const uint MF_ENABLED = 0x0000;
        private const uint MF_GRAYED = 0x0001;

        public static CloseButtonStateManager Instance { get; } = new CloseButtonStateManager();

        public void ChangeState(Window window, bool isEnabled)
        {
            var menu = GetSystemMenu(new WindowInteropHelper(window).Handle, false);
            EnableMenuItem(menu, SC_CLOSE, MF_BYCOMMAND | (isEnabled ? MF_ENABLED : MF_GRAYED));
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
    }
}
