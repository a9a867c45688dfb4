/*
 * Names command-line operations. Each member's StringValue attribute holds its slash-prefixed
 * switch text, which GetString reads back through reflection.
 */
namespace CommonLibrary.Models.Utilities.CommandLine
{
	public enum CommandLineOperationType
	{
		[StringValue("/AutoCheck")]
		AutoCheck,
		[StringValue("/ManualCheck")]
		ManualCheck,
		[StringValue("/Autorun")]
		Autorun,
		[StringValue("/Kill")]
		Kill,
		[StringValue("/FromInstaller")]
		FromInstaller,
		[StringValue("/Debug")]
		Debug,
		[StringValue("/LangTest")]
		LanguageTest,
		[StringValue("/SelectLang")]
		SelectLang,
		[StringValue("/ManuallySend")]
		ManuallySend,
	}
}
