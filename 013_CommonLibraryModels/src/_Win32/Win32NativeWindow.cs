/*
 * Offers one pointer-sized way to read and write a window long value. In a 64-bit process it calls
 * the Ptr entry points. In a 32-bit process it calls the 32-bit forms and widens or narrows the
 * value.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonLibrary.Models._Win32
{
	/// <summary>
	/// user32 window long access; 32-bit user32 has only the Get/SetWindowLong forms.
	/// </summary>
	public static class Win32NativeWindow
	{
		/// <summary>
		/// Flags, so style bits can be combined with | and tested against what GetWindowLontPtr
		/// returns.
		/// </summary>
		[Flags]
		public enum WS_EX
		{
			WS_EX_TOOLWINDOW = 0x00000080,
		}

		public static IntPtr GetWindowLontPtr(IntPtr hWnd, int nIndex)
		{
			// IntPtr.Size is 8 only in a 64-bit process, and only there is the value read as a
			// full pointer.
			return IntPtr.Size == 8 ? GetWindowLongPtr64(hWnd, nIndex) : new IntPtr(GetWindowLong32(hWnd, nIndex));
		}

		public static IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong)
		{
			// On 32-bit, ToInt32 narrows the new value, which fits because pointers are 4 bytes
			// there.
			return IntPtr.Size == 8 ? SetWindowLongPtr64(hWnd, nIndex, dwNewLong) : new IntPtr(SetWindowLong32(hWnd, nIndex, dwNewLong.ToInt32()));
		}

		[DllImport("user32.dll", EntryPoint = "GetWindowLongPtrW")]
		private static extern IntPtr GetWindowLongPtr64(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
		private static extern int GetWindowLong32(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
		private static extern IntPtr SetWindowLongPtr64(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

		[DllImport("user32.dll", EntryPoint = "SetWindowLongW")]
		private static extern int SetWindowLong32(IntPtr hWnd, int nIndex, int dwNewLong);
	}
}
