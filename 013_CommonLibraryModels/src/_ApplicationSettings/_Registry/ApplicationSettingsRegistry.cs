/*
 * Keeps the update check settings as two values of a per-user registry key. Frequency is written
 * as a DWORD and LatestFinishTime as invariant-culture text, so Set followed by Get gives back the
 * time to the second.
 */
using Microsoft.Win32;
using System;
using System.Globalization;

namespace CommonLibrary.Models._ApplicationSettings._Registry
{
	/// <summary>
	/// Stores ApplicationSettings under HKEY_CURRENT_USER\SOFTWARE\ExampleVendor\SoftwareUpdateNotification
	/// (Frequency in days as a DWORD, LatestFinishTime as text). Missing values read as off.
	/// </summary>
	public class ApplicationSettingsRegistry
	{
		public const string KeyName = @"HKEY_CURRENT_USER\SOFTWARE\ExampleVendor\SoftwareUpdateNotification";
		private const string TimeFormat = "yyyy/MM/dd HH:mm:ss";

		public ApplicationSettings Get()
		{
			// A missing key or value, or one that is not a DWORD, reads as None, so notification
			// stays off until Set has run.
			var frequency = Registry.GetValue(KeyName, "Frequency", null) as int? ?? (int)FrequencyCheckUpdate.None;
			var time = Registry.GetValue(KeyName, "LatestFinishTime", null) as string;
			// When the text is missing or does not match the format, TryParseExact leaves
			// DateTime.MinValue, and that value is passed on unchanged.
			DateTime.TryParseExact(time, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var latestFinishTime);
			return new ApplicationSettings((FrequencyCheckUpdate)frequency, latestFinishTime);
		}

		public void Set(ApplicationSettings settings)
		{
			Registry.SetValue(KeyName, "Frequency", (int)settings.Frequency, RegistryValueKind.DWord);
			Registry.SetValue(KeyName, "LatestFinishTime", settings.LatestFinishTime.ToString(TimeFormat, CultureInfo.InvariantCulture), RegistryValueKind.String);
		}
	}
}
