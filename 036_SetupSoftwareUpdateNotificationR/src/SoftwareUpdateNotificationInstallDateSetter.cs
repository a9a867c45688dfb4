/*
 * Stores the current local time as the InstallDate string under the HKLM
 * SoftwareUpdateNotification key, creating the key if needed.
 */
namespace SetupSoftwareUpdateNotificationReg
{
	using System;
	using Microsoft.Win32;

	public class SoftwareUpdateNotificationInstallDateSetter
	{
		public void WriteCurrentDate()
		{
			Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ExampleVendor\SoftwareUpdateNotification", "InstallDate", DateTime.Now.ToString("yyyy_MM:dd_HH:mm:ss"));
		}
	}
}
