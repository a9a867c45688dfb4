using CommonLibrary.Models.Utilities;
using System;
using System.Runtime.InteropServices;

namespace CommonLibrary.Models._WindowMessage
{
	/// <summary>
	/// Messages between the update notification processes: a registered window message posted to the
	/// hidden receive window (WindowMessageReceiveWindow) that a program opens under its title.
	/// The wParam carries the operation.
	/// </summary>
	public class SoftwareUpdateNotificationMessanger
	{
		public enum WindowTitles
		{
			[StringValue("ExampleVendorSoftwareUpdateNotificationSettingTool")]
			SettingTool,
			[StringValue("ExampleVendorSoftwareUpdateNotificationPromptSettingOn")]
			PromptSettingOn,
		}

		/// <summary>wParam that closes the receiving program.</summary>
		public enum MessageType
		{
			ApplicationClose = 0,
		}

		/// <summary>wParam values other than ApplicationClose.</summary>
		public enum ProcessOperation
		{
			ShowThisApp = 1,
		}

		public static int ProcessMessageNumber { get; } = (int)RegisterWindowMessage("ExampleVendorSoftwareUpdateNotificationProcessMessage");

		public bool PostMessageToSoftwareUpdateNotificationSettings(ProcessOperation operation)
		{
			var hwnd = FindWindow(null, WindowTitles.SettingTool.GetString());
			return hwnd != IntPtr.Zero && PostMessage(hwnd, ProcessMessageNumber, new IntPtr((int)operation), IntPtr.Zero);
		}

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern uint RegisterWindowMessage(string lpString);

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
	}
}
