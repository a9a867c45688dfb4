using CommonLibrary.Models.Utilities;

namespace CommonLibrary.Models._CommandLine
{
	/// <summary>
	/// Switches of the update notification programs (settings tool, prompt). Each switch's text is its
	/// StringValue tag.
	/// </summary>
	public enum CommandLineOperationType
	{
		[StringValue("/FromSetting")]
		FromSetting,
		[StringValue("/FromSettingCheckNow")]
		FromSettingCheckNow,
		[StringValue("/SelectLang")]
		SelectLanguage,
		// The prompt's name for the same switch.
		[StringValue("/SelectLang")]
		DisplayLanguageSelectionDialog = SelectLanguage,
	}
}
