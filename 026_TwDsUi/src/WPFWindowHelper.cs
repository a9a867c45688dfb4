/*
 * Extension methods on WPF windows that change native frame styles. Each takes the window's
 * handle, reads a style word with GetWindowLong, sets or clears bits, and writes it back with
 * SetWindowLong. The handle is zero until the window's native source exists, so callers must run
 * these after that point.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace TwDsUi
{
    public static class WpfWindowHelper
    {
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_DLGMODALFRAME = 0x0001;
        public const int SWP_NOSIZE = 0x0001;
        public const int SWP_NOMOVE = 0x0002;
        public const int SWP_NOZORDER = 0x0004;
        public const int SWP_FRAMECHANGED = 0x0020;

        public const int GWL_STYLE = -16;
        public const int WS_MAXIMIZEBOX = 0x10000;        // Maximize button 
        public const int WS_MINIMIZEBOX = 0x20000;        // Minimize button 
        public const int WS_SYSMENU = 0x80000;            // SysMenu button 

        public static void HideSysMenu(this Window w)
        {
            IntPtr hwnd = new WindowInteropHelper(w).Handle;
            int extendedStyle = NativeMethods.GetWindowLong(hwnd, GWL_EXSTYLE);
            NativeMethods.SetWindowLong(hwnd, GWL_EXSTYLE, extendedStyle | WS_EX_DLGMODALFRAME);
            // After the extended bit is added, SWP_FRAMECHANGED makes the window recalculate its
            // frame, while NOSIZE, NOMOVE and NOZORDER keep its size, position and order.
            NativeMethods.SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_FRAMECHANGED);
        }

        public static void HideMinimizeBox(this Window w)
        {
            IntPtr hwnd = new WindowInteropHelper(w).Handle;
            // The int return widens to long with its sign kept, and the cast back keeps the low 32
            // bits, so only the minimize bit changes: 0x16CF0000 & ~0x20000 = 0x16CD0000.
            long style = NativeMethods.GetWindowLong(hwnd, GWL_STYLE);
            NativeMethods.SetWindowLong(hwnd, GWL_STYLE, (int)(style & ~WS_MINIMIZEBOX));
        }

        public static void HideMaximizeBox(this Window w)
        {
            IntPtr hwnd = new WindowInteropHelper(w).Handle;
            long style = NativeMethods.GetWindowLong(hwnd, GWL_STYLE);
            NativeMethods.SetWindowLong(hwnd, GWL_STYLE, (int)(style & ~WS_MAXIMIZEBOX));
        }

        public static void HideMinimizeAndMaximizeBoxes(this Window w)
        {
            IntPtr hwnd = new WindowInteropHelper(w).Handle;
            long style = NativeMethods.GetWindowLong(hwnd, GWL_STYLE);
            // Clears both bits in one write, so 0x16CF0000 becomes 0x16CC0000.
            NativeMethods.SetWindowLong(hwnd, GWL_STYLE, (int)(style & ~WS_MINIMIZEBOX & ~WS_MAXIMIZEBOX));
        }

        /// <summary>
        /// These signatures take and return int style words through the GetWindowLong and
        /// SetWindowLong entry points.
        /// </summary>
        internal static class NativeMethods
        {
            [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
            public static extern int GetWindowLong(IntPtr hwnd, int index);

            [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
            public static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

            [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
            public static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter, int x, int y, int width, int height, uint flags);
        }
    }
}
