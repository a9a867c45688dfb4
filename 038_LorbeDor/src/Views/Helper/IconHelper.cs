/*
 * Strips the icon from a WPF window's title bar using Win32 calls on its native handle. It adds
 * the dialog-modal-frame bit to the extended style, clears both the small and big icons with
 * WM_SETICON, and then has SetWindowPos recompute the frame. WindowInteropHelper returns
 * IntPtr.Zero until the native window exists, so these calls only affect a window whose handle has
 * already been created.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace LorbeDor.Views.Helper
{
    /// <summary>
    /// ウィンドウのアイコン設定のヘルパー操作クラス
    /// </summary>
    public class IconHelper
    {
        /// <summary>スタイル取得用定数</summary>
        private const int GWL_EXSTYLE = -20;
        /// <summary>スタイル用フラグ</summary>
        private const int WS_EX_DLGMODALFRAME = 0x0001;
        /// <summary>定数</summary>
        private const int SWP_NOSIZE = 0x0001;
        /// <summary>定数</summary>
        private const int SWP_NOMOVE = 0x0002;
        /// <summary>定数</summary>
        private const int SWP_NOZORDER = 0x0004;
        /// <summary>定数</summary>
        private const int SWP_FRAMECHANGED = 0x0020;
        /// <summary>定数</summary>
        private const uint WM_SETICON = 0x0080;
        /// <summary>定数</summary>
        private const int ICON_SMALL = 0;
        /// <summary>定数</summary>
        private const int ICON_BIG = 1;
        /// <summary>
        /// ウィンドウのアイコンを削除
        /// </summary>
        /// <param name="window"></param>
        public static void RemoveIcon( Window window )
        {
            /// ウィンドウハンドル取得
            var handle = ( new WindowInteropHelper( window ) ).Handle;

            /// スタイル情報を窓枠のみ表示するように変更
            var exStyle = NativeMethods.GetWindowLong( handle, GWL_EXSTYLE );
            // The OR keeps every existing extended-style bit and adds only 0x0001. For example,
            // 0x0100 becomes 0x0101.
            NativeMethods.SetWindowLong( handle, GWL_EXSTYLE, exStyle | WS_EX_DLGMODALFRAME );

            /// 設定を反映させる
            NativeMethods.SendMessage( handle, WM_SETICON, (System.IntPtr)ICON_SMALL, System.IntPtr.Zero );
            // The small icon (wParam 0) and the big icon (wParam 1) are both cleared by passing
            // IntPtr.Zero as the icon handle.
            NativeMethods.SendMessage( handle, WM_SETICON, (System.IntPtr)ICON_BIG, System.IntPtr.Zero );
            // A style change is not drawn until the frame is recalculated. SWP_NOSIZE, SWP_NOMOVE
            // and SWP_NOZORDER (combined with SWP_FRAMECHANGED into 0x0027) make the zero
            // coordinates and the insert-after handle ignored, so only the frame is refreshed.
            NativeMethods.SetWindowPos( handle, System.IntPtr.Zero
                                      , 0, 0, 0, 0
                                      , SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_FRAMECHANGED );
        }

        /// <summary> Win32API </summary>
        internal static class NativeMethods
        {
            /// <summary> Win32API </summary>
            [DllImport( "user32.dll", EntryPoint = "GetWindowLong" )]
            public static extern int GetWindowLong( IntPtr hwnd, int index );

            /// <summary> Win32API </summary>
            [DllImport( "user32.dll", EntryPoint = "SetWindowLong" )]
            public static extern int SetWindowLong( IntPtr hwnd, int index, int newStyle );

            /// <summary> Win32API </summary>
            [DllImport( "user32.dll", EntryPoint = "SetWindowPos" )]
            public static extern bool SetWindowPos( IntPtr hwnd, IntPtr hwndInsertAfter, int x, int y, int width, int height, uint flags );

            /// <summary> Win32API </summary>
            [DllImport( "user32.dll", EntryPoint = "SendMessage" )]
            public static extern IntPtr SendMessage( IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam );
        }
    }
}
