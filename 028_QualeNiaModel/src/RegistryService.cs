/*
 * Static wrappers over the Microsoft.Win32 registry API that choose a root hive from an enum.
 * Value reads return a result struct with an error code instead of throwing when a key cannot be
 * opened. Each call gets its root through GetRootRegistryKey, opens or creates the subkey, works
 * on it and disposes it. With x64Redirection true it uses the standard root keys of the process's
 * own view; with false it opens the 64-bit view explicitly.
 */
using System.Security.Permissions;
using Microsoft.Win32;

namespace QualeNia.Model
{
    public class RegistryService
    {
        #region Registry Definitions
        public enum RegistryRootKey
        {
            HKCR,
            HKCU,
            HKLM,
            HKU,
            HKCC
        }
        /// <summary>
        /// The shown methods return Success, KeyOpenFailed or KeyCreateFailed.
        /// </summary>
        public enum RegistryErrorCode
        {
            Success,
            TypeNotMatch,
            KeyOpenFailed,
            KeyCreateFailed,
            NameNotFound,
            Undefined
        }
        /// <summary>
        /// ErrorCode describes only whether the key opened. Value can be null with Success when the
        /// named value does not exist.
        /// </summary>
        public struct GetValueResult
        {
            public RegistryErrorCode ErrorCode { get; private set; }
            public object Value { get; private set; }
            public GetValueResult(RegistryErrorCode errorCode, object value)
                : this()
            {
                this.ErrorCode = errorCode;
                this.Value = value;
            }
        }
        public struct GetValueKindResult
        {
            public RegistryErrorCode ErrorCode { get; private set; }
            public RegistryValueKind ValueKind { get; private set; }
            public GetValueKindResult(RegistryErrorCode errorCode, RegistryValueKind valueKind)
                : this()
            {
                this.ErrorCode = errorCode;
                this.ValueKind = valueKind;
            }
        }
        #endregion
        private RegistryService() { }

        /// <summary>
        /// Returns null when the subkey does not exist. Otherwise the caller owns the returned key
        /// and must dispose it.
        /// </summary>
        public static RegistryKey OpenSubKey(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, 
                                             bool x64Redirection = true, bool writable = false)
        {
            using (RegistryKey rootRegKey = GetRootRegistryKey(rootKey, x64Redirection))
            {
                return rootRegKey.OpenSubKey(key, writable);
            }
        }

        /// <summary>
        /// Opens the subkey for writing, creating any missing part of the path.
        /// </summary>
        public static RegistryKey CreateSubKey(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, 
                                               bool x64Redirection = true)
        {
            using (RegistryKey rootRegKey = GetRootRegistryKey(rootKey, x64Redirection))
            {
                return rootRegKey.CreateSubKey(key);
            }
        }

        /// <summary>
        /// Checks only whether the key can be opened; its values are not inspected.
        /// </summary>
        public static bool KeyExists(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM,
                                     bool x64Redirection = true)
        {
            if (OpenSubKey(key, rootKey, x64Redirection) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Value keeps the registry's own type, for example a string for REG_SZ. Callers convert it
        /// themselves.
        /// </summary>
        public static GetValueResult GetValue(string key, string name, RegistryRootKey rootKey = RegistryRootKey.HKLM,
                                              bool x64Redirection = true)
        {
            RegistryErrorCode error;
            object value = null;

            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection))
            {
                if (regKey != null)
                {
                    value = regKey.GetValue(name);
                    error = RegistryErrorCode.Success;
                }
                else
                {
                    error = RegistryErrorCode.KeyOpenFailed;
                }
            }
            return new GetValueResult(error, value);
        }

        /// <summary>
        /// RegistryKey.GetValueKind throws IOException when the name does not exist, so only a
        /// missing key produces an error code here.
        /// </summary>
        public static GetValueKindResult GetValueKind(string key, string name, RegistryRootKey rootKey = RegistryRootKey.HKLM, 
                                                      bool x64Redirection = true)
        {
            RegistryErrorCode error;
            RegistryValueKind valueKind = RegistryValueKind.None;

            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection))
            {
                if (regKey != null)
                {
                    valueKind = regKey.GetValueKind(name);
                    error = RegistryErrorCode.Success;
                }
                else
                {
                    error = RegistryErrorCode.KeyOpenFailed;
                }
            }
            return new GetValueKindResult(error, valueKind);
        }

        /// <summary>
        /// Returns an empty array for a missing key, so callers can loop over the result without
        /// checking for null.
        /// </summary>
        public static string[] GetSubKeyNames(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, 
                                              bool x64Redirection = true)
        {
            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection))
            {
                return (regKey != null) ? regKey.GetSubKeyNames() : new string[0];
            }
        }

        public static string[] GetValueNames(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, 
                                             bool x64Redirection = true)
        {
            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection))
            {
                return (regKey != null) ? regKey.GetValueNames() : new string[0];
            }
        }

        /// <summary>
        /// Uses CreateSubKey, so writing under a subkey that does not exist yet creates the subkey
        /// first.
        /// </summary>
        public static RegistryErrorCode SetValue(string key, string name, object value,
                                                 RegistryValueKind kind, RegistryRootKey rootKey = RegistryRootKey.HKLM,
                                                 bool x64Redirection = true)
        {
            using (RegistryKey regKey = CreateSubKey(key, rootKey, x64Redirection))
            {
                if (regKey != null)
                {
                    regKey.SetValue(name, value, kind);
                    return RegistryErrorCode.Success;
                }
                else
                {
                    return RegistryErrorCode.KeyCreateFailed;
                }
            }
        }

        /// <summary>
        /// Opens the key for writing. A missing value is ignored unless throwOnMissingValue is
        /// true.
        /// </summary>
        public static RegistryErrorCode DeleteValue(string key, string name, RegistryRootKey rootKey = RegistryRootKey.HKLM,
                                                    bool x64Redirection = true, bool throwOnMissingValue = false)
        {
            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection, true))
            {
                if (regKey != null)
                {
                    regKey.DeleteValue(name, throwOnMissingValue);
                    return RegistryErrorCode.Success;
                }
                else
                {
                    return RegistryErrorCode.KeyOpenFailed;
                }
            }
        }

        /// <summary>
        /// The path is relative to the root hive. Success is returned even when nothing was
        /// deleted, as long as no exception was thrown.
        /// </summary>
        public static RegistryErrorCode DeleteSubKey(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM,
                                                     bool x64Redirection = true, bool throwOnMissingSubKey = false)
        {
            using (RegistryKey regKey = GetRootRegistryKey(rootKey, x64Redirection))
            {
                regKey.DeleteSubKey(key, throwOnMissingSubKey);
                return RegistryErrorCode.Success;
            }
        }

        /// <summary>
        /// Removes the key and all of its subkeys; with throwOnMissingSubKey false, a missing key
        /// is silently skipped.
        /// </summary>
        public static RegistryErrorCode DeleteSubKeyTree(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM,
                                                         bool x64Redirection = true, bool throwOnMissingSubKey = false)
        {
            using (RegistryKey regKey = GetRootRegistryKey(rootKey, x64Redirection))
            {
                regKey.DeleteSubKeyTree(key, throwOnMissingSubKey);
                return RegistryErrorCode.Success;
            }
        }

        /// <summary>
        /// HKLM and any unlisted enum value both fall through to the default case.
        /// </summary>
        private static RegistryKey GetRootRegistryKey(RegistryRootKey rootKey, bool x64Redirection)
        {
            switch (rootKey)
            {
                case RegistryRootKey.HKCR:
                    return x64Redirection ? Microsoft.Win32.Registry.ClassesRoot :
                        RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
                case RegistryRootKey.HKCU:
                    return x64Redirection ? Microsoft.Win32.Registry.CurrentUser :
                        RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                case RegistryRootKey.HKU:
                    return x64Redirection ? Microsoft.Win32.Registry.Users :
                        RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry64);
                case RegistryRootKey.HKCC:
                    return x64Redirection ? Microsoft.Win32.Registry.CurrentConfig :
                        RegistryKey.OpenBaseKey(RegistryHive.CurrentConfig, RegistryView.Registry64);
                default:
                    return x64Redirection ? Microsoft.Win32.Registry.LocalMachine :
                        RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
        }
    }
}
