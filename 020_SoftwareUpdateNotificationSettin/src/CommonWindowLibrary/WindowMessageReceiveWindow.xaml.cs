/*
 * A window kept off the taskbar whose window procedure forwards one process message number to
 * subscribers as WindowMessageData. The subject is created in the constructor, fed by the hook
 * installed on Loaded and completed on Closed, so subscribers see messages only between load and
 * close and then get completion.
 */
using CommonLibrary.Models._Win32;
using CommonLibrary.Models._WindowMessage;
using CommonLibrary.Models.Utilities;
using CommonWindowLibrary.Models;
using System;
using System.Reactive.Subjects;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace CommonWindowLibrary
{
    /// <summary>
    /// WindowMessageReceiveWindow.xaml の相互作用ロジック
    /// </summary>
    public sealed partial class WindowMessageReceiveWindow : Window, IWindowMessageReceiver
    {
        public WindowMessageReceiveWindow(SoftwareUpdateNotificationMessanger.WindowTitles windowTitle)
        {
            Title = windowTitle.GetString();
            WindowMessageSubject = new Subject<WindowMessageData>();

            InitializeComponent();
        }

        public WindowMessageReceiveWindow()
        {
            WindowMessageSubject = new Subject<WindowMessageData>();

            InitializeComponent();
        }

        /// <summary>
        /// Registering the hook needs the native handle, which exists by the time Loaded fires.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //(D) メッセージを傍受するためにHwndSourceHookを登録する
            HwndSource.FromHwnd(new WindowInteropHelper(this).Handle).AddHook(new HwndSourceHook(WndProc));
        }

        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            var helper = new WindowInteropHelper(this);
            // Reads the extended style bits at index -20, ORs in WS_EX_TOOLWINDOW and writes them
            // back so existing flags are kept; a tool window gets no taskbar button.
            var currentTaskBarStyle = (Win32NativeWindow.WS_EX)Win32NativeWindow.GetWindowLontPtr(helper.Handle, -20).ToInt32();
            currentTaskBarStyle = currentTaskBarStyle | Win32NativeWindow.WS_EX.WS_EX_TOOLWINDOW;
            Win32NativeWindow.SetWindowLongPtr(helper.Handle, -20, new IntPtr((int)currentTaskBarStyle));
        }

        /// <summary>
        /// (W)ウィンドウプロシージャ
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Other messages are ignored; returning zero with handled left false lets WPF go on
            // with its normal processing of every message, this one included.
            if (msg == SoftwareUpdateNotificationMessanger.ProcessMessageNumber)
            {
                WindowMessageSubject.OnNext(new WindowMessageData(msg, wParam, lParam));
            }

            return IntPtr.Zero;
        }


        public IObservable<WindowMessageData> WindowMessageAsObservable => WindowMessageSubject;

        Subject<WindowMessageData> WindowMessageSubject { get; }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Completing the subject ends every subscription, so the view model stops reacting
            // once this window closes.
            WindowMessageSubject.OnCompleted();
        }
    }
}
