/*
 * Turns Win32 messages reaching this window into an observable stream. SourceInitialized adds the
 * tool-window extended style, Loaded hooks WndProc into the window's HwndSource, and the hook
 * forwards only messages numbered ProcessMessageNumber. Closing the window completes the stream.
 */
using CommonLibrary.Models._WindowMessage;
using CommonLibrary.Models._Win32;
using CommonLibrary.Models.Utilities;
using CommonWindowLibrary.Models;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Interop;
using static CommonLibrary.Models._WindowMessage.SoftwareUpdateNotificationMessanger;

namespace CommonWindowLibrary
{
    public sealed partial class WindowMessageReceiveWindow : Window, IWindowMessageReceiver
    {
        public WindowMessageReceiveWindow(WindowTitles windowTitle)
        {
            this.Title = windowTitle.GetString();
            // The subject is created before InitializeComponent so it exists before any XAML-wired
            // handler can run.
            WindowMessageSubject = new Subject<WindowMessageData>();
            InitializeComponent();
        }

        public WindowMessageReceiveWindow()
        {
            WindowMessageSubject = new Subject<WindowMessageData>();
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var helper = new WindowInteropHelper(this);
            HwndSource src = HwndSource.FromHwnd(helper.Handle);
            src.AddHook(this.WndProc);
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            WindowInteropHelper helper = new WindowInteropHelper(this);

            var wse = (Win32NativeWindow.WS_EX)Win32NativeWindow.GetWindowLontPtr(helper.Handle, (int)Win32NativeWindow.WindowLongPtrIndex.GWL_EXSTYLE).ToInt32();
            // The tool-window bit is OR-ed into the existing extended style, so the other bits are
            // kept; a tool window stays out of the taskbar and Alt+Tab.
            wse |= Win32NativeWindow.WS_EX.WS_EX_TOOLWINDOW;
            Win32NativeWindow.SetWindowLongPtr(helper.Handle, (int)Win32NativeWindow.WindowLongPtrIndex.GWL_EXSTYLE, new IntPtr((int)wse));
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == (long)ProcessMessageNumber)
            {
                WindowMessageSubject.OnNext(new WindowMessageData(msg, wParam, lParam));
            }

            // Returning zero without setting handled lets WPF keep processing every message,
            // including the forwarded ones.
            return IntPtr.Zero;
        }

        public IObservable<WindowMessageData> WindowMessageAsObservable => this.WindowMessageSubject;

        Subject<WindowMessageData> WindowMessageSubject { get; }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Completing the subject notifies every subscriber that no further messages will come.
            this.WindowMessageSubject.OnCompleted();
        }
    }
}
