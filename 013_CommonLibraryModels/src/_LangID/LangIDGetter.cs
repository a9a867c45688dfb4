using System;
using System.Globalization;
using System.IO;

namespace CommonLibrary.Models._LangID
{
	/// <summary>
	/// Reads the language file (LangID.txt beside the program): one LCID, as "0x0411" or "1041".
	/// Without a readable file the user's UI culture is used.
	/// </summary>
	public class LangIDGetter
	{
		public const string LanguageFileName = "LangID.txt";

		public CultureInfo GetCulture()
		{
			try
			{
				var text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LanguageFileName)).Trim();
				var lcid = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
					? int.Parse(text.Substring(2), NumberStyles.HexNumber)
					: int.Parse(text);
				return new CultureInfo(lcid);
			}
			catch (Exception)
			{
				return CultureInfo.CurrentUICulture;
			}
		}
	}
}
