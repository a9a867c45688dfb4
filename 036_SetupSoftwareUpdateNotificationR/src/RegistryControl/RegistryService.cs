/*
 * Wraps Microsoft.Win32 registry access in static helpers that pick a hive from RootKey through
 * GetRootKey and default to HKLM. The read helpers open the subkey read-only and report a missing
 * key as KeyOpenFailed or an empty array instead of throwing. SetValue creates the path on demand.
 * Each helper disposes the keys it opens itself, but OpenSubKey and CreateSubKey hand their key to
 * the caller to dispose.
 */
namespace SetupSoftwareUpdateNotificationReg.RegistryControl
{
	using Microsoft.Win32;
	using System;

	public class RegistryService
	{
		/// <summary>
		/// Each member maps to exactly one Registry hive in GetRootKey.
		/// </summary>
		public enum RootKey
		{
			HKCR,
			HKCU,
			HKLM,
			HKU,
			HKCC,
		}

		public enum RegistryErrorCode
		{
			Success,
			TypeNotMatch,
			KeyOpenFailed,
			KeyCreateFailed,
			NameNotFound,
			Undefined
		}

		public static RegistryKey OpenSubKey(string key, RootKey rootKey = RootKey.HKLM, bool writable = false)
		{
			// The returned subkey stays open after the root is disposed; it is null when the path
			// does not exist.
			using (var rootRegKey = GetRootKey(rootKey))
			{
				return rootRegKey.OpenSubKey(key, writable);
			}
		}

		public static RegistryKey CreateSubKey(string key, RootKey rootKey = RootKey.HKLM)
		{
			using (var rootRegKey = GetRootKey(rootKey))
			{
				// Opens the key if it exists or creates every missing level, and returns it
				// writable.
				return rootRegKey.CreateSubKey(key);
			}
		}

		public static bool KeyExists(string key, RootKey rootKey = RootKey.HKLM)
		{
			// True when the path can be opened read-only.
			return OpenSubKey(key, rootKey) != null;
		}

		/// <summary>
		/// Value is null whenever ErrorCode is not Success, and also when the name is absent.
		/// </summary>
		public struct GetValueResult
		{
			public RegistryErrorCode ErrorCode { get; }
			public object Value { get; }

			public GetValueResult(RegistryErrorCode errorCode, object value)
			{
				this.ErrorCode = errorCode;
				this.Value = value;
			}
		}

		public static GetValueResult GetValue(string key, string name, RootKey rootKey = RootKey.HKLM)
		{
			var retValue = RegistryErrorCode.Undefined;
			object value = null;
			using (var subKey = OpenSubKey(key, rootKey))
			{
				if (subKey == null)
				{
					retValue = RegistryErrorCode.KeyOpenFailed;
				}
				else
				{
					// A missing name still yields Success with a null Value, so callers must test
					// Value as well.
					value = subKey.GetValue(name);
					retValue = RegistryErrorCode.Success;
				}
			}
			return new GetValueResult(retValue, value);
		}

		public struct GetValueKindResult
		{
			public RegistryErrorCode ErrorCode { get; }
			public RegistryValueKind ValueKind { get; }

			public GetValueKindResult(RegistryErrorCode errorCode, RegistryValueKind valueKind)
			{
				this.ErrorCode = errorCode;
				this.ValueKind = valueKind;
			}
		}

		public static GetValueKindResult GetValueKind(string key, string name, RootKey rootKey = RootKey.HKLM)
		{
			var retValue = RegistryErrorCode.Undefined;
			var resultKind = RegistryValueKind.None;
			using (var subKey = OpenSubKey(key, rootKey))
			{
				if (subKey == null)
				{
					retValue = RegistryErrorCode.KeyOpenFailed;
				}
				else
				{
					// Only a missing key is turned into KeyOpenFailed; RegistryKey.GetValueKind
					// throws for a missing name.
					resultKind = subKey.GetValueKind(name);
					retValue = RegistryErrorCode.Success;
				}
			}
			return new GetValueKindResult(retValue, resultKind);
		}

		/// <summary>
		/// サブキーのすべての名前を取得します。
		/// </summary>
		/// <param name="rootKey">HKEYを指定</param>
		public static string[] GetSubKeyNames(string key, RootKey rootKey = RootKey.HKLM)
		{
			using (var subKey = OpenSubKey(key, rootKey))
			{
				// A missing key gives an empty array rather than null.
				return subKey == null ? new string[0] : subKey.GetSubKeyNames();
			}
		}

		/// <summary>
		/// 値のすべての名前を取得します。
		/// </summary>
		/// <param name="rootKey">HKEYを指定</param>
		public static string[] GetValueNames(string key, RootKey rootKey = RootKey.HKLM)
		{
			using (var subKey = OpenSubKey(key, rootKey))
			{
				return subKey == null ? new string[0] : subKey.GetValueNames();
			}
		}

		/// <summary>
		/// 値を設定します。
		/// </summary>
		public static RegistryErrorCode SetValue(string key, string name, object value, RegistryValueKind kind, RootKey rootKey = RootKey.HKLM)
		{
			// Because the key is created when absent, a missing path is never reported here, only
			// a failed creation.
			using (var subKey = CreateSubKey(key, rootKey))
			{
				if (subKey == null)
				{
					return RegistryErrorCode.KeyCreateFailed;
				}

				// RegistryKey.SetValue throws when value cannot be stored as kind.
				subKey.SetValue(name, value, kind);
				return RegistryErrorCode.Success;
			}
		}

		/// <summary>
		/// 値を削除します。
		/// </summary>
		/// <param name="throwOnMissingValue">存在しない場合の例外設定</param>
		public static RegistryErrorCode DeleteValue(string key, string name, RootKey rootKey = RootKey.HKLM, bool throwOnMissingValue = false)
		{
			// The key is opened writable because deleting a value needs write access.
			using (var subKey = OpenSubKey(key, rootKey, true))
			{
				if (subKey == null)
				{
					return RegistryErrorCode.KeyOpenFailed;
				}

				subKey.DeleteValue(name, throwOnMissingValue);
				return RegistryErrorCode.Success;
			}
		}

		/// <summary>
		/// サブキーを削除します。（子キーは削除不可）
		/// </summary>
		/// <param name="key">削除するパス</param>
		/// <param name="rootKey">ルートキー</param>
		/// <param name="throwOnMissingSubKey">
		/// 存在しない場合、
		/// true -> 例外
		/// false -> 何もしない
		/// </param>
		public static RegistryErrorCode DeleteSubKey(string key, RootKey rootKey = RootKey.HKLM, bool throwOnMissingSubKey = false)
		{
			using (var rootRegKey = GetRootKey(rootKey))
			{
				// RegistryKey.DeleteSubKey throws when the key still has child keys; a missing key
				// is ignored unless throwOnMissingSubKey is set.
				rootRegKey.DeleteSubKey(key, throwOnMissingSubKey);
				return RegistryErrorCode.Success;
			}
		}

		/// <summary>
		/// サブキーを指定したパスごと削除します。子キーも削除されます。
		/// </summary>
		/// <param name="key">削除するパス</param>
		/// <param name="rootKey">ルートキー</param>
		/// <param name="throwOnMissingSubKey">
		/// 存在しない場合、
		/// true -> 例外
		/// false -> 何もしない
		/// </param>
		public static RegistryErrorCode DeleteSubKeyTree(string key, RootKey rootKey = RootKey.HKLM, bool throwOnMissingSubKey = false)
		{
			using (var rootRegKey = GetRootKey(rootKey))
			{
				// Removes the key together with all of its descendants.
				rootRegKey.DeleteSubKeyTree(key, throwOnMissingSubKey);
				return RegistryErrorCode.Success;
			}
		}
		
		private static RegistryKey GetRootKey(RootKey rootKey)
		{
			switch (rootKey)
			{
				case RootKey.HKCC:
					return Registry.CurrentConfig;
				case RootKey.HKCR:
					return Registry.ClassesRoot;
				case RootKey.HKCU:
					return Registry.CurrentUser;
				case RootKey.HKLM:
					return Registry.LocalMachine;
				case RootKey.HKU:
					return Registry.Users;
				default:
					// Reached only for an integer cast to RootKey outside the defined members.
					throw new ArgumentException("invalid paramter.");
			}
		}
	}
	
}
