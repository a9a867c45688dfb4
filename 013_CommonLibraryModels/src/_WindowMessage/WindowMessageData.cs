using System;

namespace CommonLibrary.Models._WindowMessage
{
	/// <summary>
	/// One window message as received by a window procedure.
	/// </summary>
	public class WindowMessageData
	{
		public WindowMessageData(int msg, IntPtr wParam, IntPtr lParam)
		{
			this.msg = msg;
			this.wParam = wParam;
			this.lParam = lParam;
		}

		public int msg { get; }
		public IntPtr wParam { get; }
		public IntPtr lParam { get; }
	}
}
