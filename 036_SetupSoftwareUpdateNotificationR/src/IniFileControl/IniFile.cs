/*
 * Reads and writes an INI file through the Win32 private-profile functions, and keeps only the
 * file path as state. The indexer reads or writes a single key. EnumKeyValues and EnumSections
 * have the section functions fill unmanaged memory with null-separated lists, then split those
 * lists into managed strings. They free the buffer in a finally block, so it is released whether
 * parsing succeeds or throws.
 */
namespace SetupSoftwareUpdateNotificationReg.IniFileControl
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>
	/// INI ファイルをアクセスするクラス
	/// </summary>
	public class IniFile
	{
		/// <summary>
		/// INI ファイルのパスを格納する
		/// </summary>
		private string FFilePath;

		[DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
		public static extern int GetPrivateProfileString(
			string lpApplicationName,
			string lpKeyName,
			string lpDefault,
			StringBuilder lpReturnedstring,
			int nSize,
			string lpFileName);

		[DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
		public static extern int WritePrivateProfileString(
			string lpApplicationName,
			string lpKeyName,
			string lpstring,
			string lpFileName);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public static extern UInt32 GetPrivateProfileSection(
			string lpAppName,
			IntPtr lpReturnedString,
			int nSize,
			string lpFileName);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public static extern UInt32 GetPrivateProfileSectionNames(
			IntPtr lpszReturnBuffer,
			int nSize,
			string lpFileName);

		private static class InConstants
		{
			public const int MaxPath = 256;
			/// <summary>
			/// MaxSize is a character count; each buffer is allocated as MaxSize * 2 bytes so that
			/// MaxSize two-byte characters fit.
			/// </summary>
			public const int MaxSize = (1024 * 12);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="filePath">INI ファイルのパスを指定</param>
		public IniFile(string filePath)
		{

			this.FFilePath = filePath;
		}

		/// <summary>
		/// INI ファイルで指定セクション、キーに値を書き込む、また、値を取得する
		/// </summary>
		/// <param name="section">セクション名</param>
		/// <param name="key">キー</param>
		/// <value>キー設定する値を指定、指定しない場合、デフォールト値が返される</value>
		/// <returns>
		/// キーが読んだ際に返される値
		/// </returns>
		public string this[string section, string key]
		{
			get
			{
				// Values longer than 255 characters come back cut to the 256-character capacity.
				StringBuilder reVal = new StringBuilder(256);

				// The default is empty, so a missing section or key reads as an empty string, not
				// null.
				IniFile.GetPrivateProfileString(section, key, string.Empty, reVal, reVal.Capacity, this.FFilePath);
				return reVal.ToString();
			}
			set
			{
				IniFile.WritePrivateProfileString(section, key, value, this.FFilePath);
			}
		}

		/// <summary>
		/// INI ファイルのセクションに含まれる全キーと値を取得する
		/// </summary>
		public Dictionary<string, string> EnumKeyValues(string section)
		{
			var buffer = IntPtr.Zero;
			try
			{
				buffer = Marshal.AllocCoTaskMem(InConstants.MaxSize * 2);

				var actSize = GetPrivateProfileSection(section, buffer, InConstants.MaxSize, FFilePath);

				// Zero means the section is missing or has no entries, so an empty dictionary is
				// returned.
				if (actSize == 0)
				{
					return new Dictionary<string, string>();
				}

				// Reading one character less than the reported size leaves out the null that ends
				// the last entry; a reported 8 for a=1\0b=2\0 gives a=1\0b=2, which splits into
				// two entries with no empty tail.
				var sect = Marshal.PtrToStringAuto(buffer, (int)actSize - 1);

				// Each entry is split at '=' into the key at index 0 and the value at index 1, and
				// ToDictionary throws on a repeated key.
				var keyValues = sect
					.ToString()
					.Split(new char[1]) // '\0'
					.Select(s => s.Split(new char[] { '=' }))
					.ToDictionary(i => i[0], i => i[1]);
				return keyValues;
			}
			finally
			{
				// Guards the free for the case where the allocation itself threw and buffer is
				// still zero.
				if (buffer != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(buffer);
				}
			}
		}

		/// <summary>
		/// セクションリストを取得
		/// </summary>
		public List<string> EnumSections()
		{
			var buffer = IntPtr.Zero;
			try
			{
				buffer = Marshal.AllocCoTaskMem(InConstants.MaxSize * 2);

				var actSize = GetPrivateProfileSectionNames(buffer, InConstants.MaxSize, FFilePath);

				if (actSize == 0)
				{
					return new List<string>();
				}

				// The same trimming as in EnumKeyValues applies, so the split gives one name per
				// section.
				var sectionNames = Marshal.PtrToStringAuto(buffer, (int)actSize - 1);
				return sectionNames
					.ToString()
					.Split(new char[1]) // '\0'
					.ToList();
			}
			finally
			{
				if (buffer != IntPtr.Zero)
				{
					Marshal.FreeCoTaskMem(buffer);
				}
			}
		}
	}
}
