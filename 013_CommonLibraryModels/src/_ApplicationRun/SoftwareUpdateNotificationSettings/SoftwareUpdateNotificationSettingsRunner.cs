namespace CommonLibrary.Models._ApplicationRun.SoftwareUpdateNotificationSettings
{
	/// <summary>
	/// Opens the settings tool (020 SoftwareUpdateNotificationSetting.exe), which watches the given
	/// service process.
	/// </summary>
	public class SoftwareUpdateNotificationSettingsRunner
	{
		public const string FileName = "SoftwareUpdateNotificationSetting.exe";

		public bool DisplaySettings(int? serviceProcessID)
		{
			return new ApplicationRunner().RunAtCurrentFolder(FileName, null, serviceProcessID);
		}
	}
}
