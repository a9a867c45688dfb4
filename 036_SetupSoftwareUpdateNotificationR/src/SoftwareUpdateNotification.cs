/*
 * Registers a printer driver's notification data under a per-driver key in HKLM, and removes it
 * again. WriteReg copies the INI file's BasicInfo entries plus ModelName and ScModelID there as
 * strings, then stamps the install date. RemoveReg deletes the key only when no local print queue
 * uses the driver.
 */
namespace SetupSoftwareUpdateNotificationReg
{
	using SetupSoftwareUpdateNotificationReg.RegistryControl;
	using System.Collections.Generic;
	using System.Linq;
	using System.Printing;
	using Microsoft.Win32;
	using SetupSoftwareUpdateNotificationReg.IniFileControl;

	public class SoftwareUpdateNotification
	{
		/// <summary>
		/// The trailing backslash lets a driver name be appended directly to form the child key
		/// path.
		/// </summary>
		public const string keyPath = @"SOFTWARE\ExampleVendor\SoftwareUpdateNotification\DriverList\";
		public static void WriteReg(Param p)
		{
			var subKey = keyPath + p.DriverName;
			var iniFile = new IniFile(p.IniFilePath);
			Dictionary<string, string> basicInfos = iniFile.EnumKeyValues("BasicInfo");
			// Add throws if BasicInfo already contains ModelName or ScModelID.
			basicInfos.Add("ModelName", p.ModelName);
			basicInfos.Add("ScModelID", p.ScModelID);

			foreach (var i in basicInfos)
			{
				var retValue = RegistryService.SetValue(
					subKey,
					i.Key,
					i.Value,
					RegistryValueKind.String
					);
				if (retValue != RegistryService.RegistryErrorCode.Success)
				{
					// Values after the first failed write are skipped.
					break;
				}
			}

			// The date is written even when the loop stopped early.
			new SoftwareUpdateNotificationInstallDateSetter().WriteCurrentDate();
		}

		/// <summary>
		/// 該当するプリンタドライバがインストールされていない場合は、レジストリを削除します。
		/// 1か所にドライバがインストールされていれば、レジストリは削除されません。
		/// なぜならば、ファミリーインストールの場合、差分用レジストリを削除して処理するのではなく、
		/// 元レジストリを上書きして処理をしているため、差分パッケージを消去した際に、
		/// 元レジストリが消されると削除漏れになってしまいます。
		/// </summary>
		/// <param name="driverName">ドライバを使用するプリンター名</param>
		public static void RemoveReg(string driverName)
		{
			if (IsInstalledPrinter(driverName))
			{
				return;
			}

			RegistryService.DeleteSubKey(keyPath + driverName);
		}

		public static bool IsInstalledPrinter(string driverName)
		{
			var printServer = new PrintServer();
			var allPrinter = printServer.GetPrintQueues();
			// Driver names are compared exactly, so case differences count as a mismatch.
			return allPrinter.Any(q => q.QueueDriver.Name == driverName);
		}

		/// <summary>
		/// 引数を格納するPramsクラス。プロパティは全て文字列です。
		/// </summary>
		public class Param
		{
			/// <summary>
			/// ドライバを使用するプリンターの名称
			/// </summary>
			public string DriverName
			{
				get;
				set;
			}
			public string ModelName
			{
				get;
				set;
			}
			public string ScModelID
			{
				get;
				set;
			}
			public string IniFilePath
			{
				get;
				set;
			}
		}
	}
}
