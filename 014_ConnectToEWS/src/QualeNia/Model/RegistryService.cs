/*
 * Static helpers for Microsoft.Win32 registry access. Each location is given by a root enum, a
 * subkey path and a flag that chooses the registry view. Methods resolve the root through
 * GetRootRegistryKey, then open or create the subkey. A failure to open is reported as a
 * RegistryErrorCode or an empty array rather than an exception, but errors raised inside the
 * registry calls themselves still propagate. GetValue and GetValueKind return small structs that
 * pair the code with the data.
 */
using Microsoft.Win32;
// ReSharper disable once UnusedMember.Global

namespace QualeNia.Model
{
    public class RegistryService
    {
        #region Defines

        /// <summary>
        /// Root hives. GetRootRegistryKey maps HKLM, and any value outside this list, to
        /// LocalMachine.
        /// </summary>
        public enum RegistryRootKey
        {
            HKCR,
            HKCU,
            HKLM,
            HKU,
            HKCC
        }

        /// <summary>
        /// Only Success, KeyOpenFailed and KeyCreateFailed are produced by the methods of this
        /// class.
        /// </summary>
        public enum RegistryErrorCode
        {
            Success = 0,
            TypeNotMatch = 1,
            KeyOpenFailed = 2,
            KeyCreateFailed = 3,
            NameNotFound = 4,
            Undefined = 5
        }

        public struct GetValueResult
        {
            public RegistryErrorCode ErrorCode { get; private set; }

            public object Value { get; private set; }

            /// <summary>
            /// Chaining to this() zero-initializes the struct, so its auto-property setters may be
            /// called inside the constructor.
            /// </summary>
            public GetValueResult(RegistryErrorCode errorCode, object value) : this()
            {
                ErrorCode = errorCode;
                Value = value;
            }
        }

        public struct GetValueKindResult
        {
            public RegistryErrorCode ErrorCode { get; private set; }

            public RegistryValueKind ValueKind { get; private set; }

            public GetValueKindResult(RegistryErrorCode errorCode, RegistryValueKind valueKind) : this()
            {
                ErrorCode = errorCode;
                ValueKind = valueKind;
            }
        }

        #endregion


        #region Constructor

        /* Prevent Instancing */
        private RegistryService()
        {
        }

        #endregion


        #region Methods (General Utility Methods)

        /// <summary>
        /// The returned subkey is the caller's to dispose. It is null when the path does not exist
        /// under the chosen root and view. It is read-only unless writable is true.
        /// </summary>
        static public RegistryKey OpenSubKey(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true, bool writable = false)
        {
            using (RegistryKey rootRegKey = GetRootRegistryKey(rootKey, x64Redirection))
            {
                return rootRegKey.OpenSubKey(key, writable);
            }
        }

        /// <summary>
        /// Opens the path if it exists, or creates it along with any missing intermediate keys. The
        /// key is returned with write access.
        /// </summary>
        static public RegistryKey CreateSubKey(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true)
        {
            using (RegistryKey rootRegKey = GetRootRegistryKey(rootKey, x64Redirection))
            {
                return rootRegKey.CreateSubKey(key);
            }
        }

        /// <summary>
        /// True when the path can be opened read-only under the chosen root and view.
        /// </summary>
        static public bool KeyExists(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true)
        {
            return
                OpenSubKey(key, rootKey, x64Redirection) != null;
        }

        /// <summary>
        /// A missing key gives KeyOpenFailed with a null Value. A missing name under an existing
        /// key gives Success with a null Value, so callers must also check Value.
        /// </summary>
        static public GetValueResult GetValue(string key, string name, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true)
        {
            RegistryErrorCode resCode;
            object value = null;
            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection))
            {
                if (regKey != null)
                {
                    value = regKey.GetValue(name, null);
                    resCode = RegistryErrorCode.Success;
                }
                else
                {
                    resCode = RegistryErrorCode.KeyOpenFailed;
                }
            }
            return new GetValueResult(resCode, value);
        }

        static public GetValueKindResult GetValueKind(string key, string name, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true)
        {
            RegistryErrorCode resCode;
            // Stays None when the key cannot be opened, and is returned alongside KeyOpenFailed.
            var resKind = RegistryValueKind.None;
            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection))
            {
                if (regKey != null)
                {
                    resKind = regKey.GetValueKind(name);
                    resCode = RegistryErrorCode.Success;
                }
                else
                {
                    resCode = RegistryErrorCode.KeyOpenFailed;
                }
            }

            return new GetValueKindResult(resCode, resKind);
        }

        /// <summary>
        /// An unopenable key yields an empty array, the same result as a key with no subkeys.
        /// </summary>
        static public string[] GetSubKeyNames(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true)
        {
            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection))
            {
                if (regKey != null)
                    return regKey.GetSubKeyNames();
                else
                    return new string[] { };
            }
        }

        static public string[] GetValueNames(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true)
        {
            using (RegistryKey regKey = OpenSubKey(key, rootKey, x64Redirection))
            {
                if (regKey != null)
                    return regKey.GetValueNames();
                else
                    return new string[] { };
            }
        }

        /// <summary>
        /// Creates the key path when needed before writing, so a write to a new path needs no prior
        /// CreateSubKey call. The value is stored with the given kind.
        /// </summary>
        static public RegistryErrorCode SetValue(string key, string name, object value, RegistryValueKind kind, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true)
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

        static public RegistryErrorCode DeleteValue(string key, string name, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true, bool throwOnMissingValue = false)
        {
            // Opened writable because deleting a value needs write access. With
            // throwOnMissingValue false, a missing value still returns Success.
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
        /// Deletes a key that has no subkeys; a key with children needs DeleteSubKeyTree. Returns
        /// Success unless the registry call throws, for example on a missing key when
        /// throwOnMissingSubKey is true.
        /// </summary>
        static public RegistryErrorCode DeleteSubKey(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true, bool throwOnMissingSubKey = false)
        {
            using (RegistryKey rootRegKey = GetRootRegistryKey(rootKey, x64Redirection))
            {
                rootRegKey.DeleteSubKey(key, throwOnMissingSubKey);
                return RegistryErrorCode.Success;
            }
        }

        /// <summary>
        /// Removes the key and all of its descendants. As with DeleteSubKey, failures surface only
        /// as exceptions.
        /// </summary>
        static public RegistryErrorCode DeleteSubKeyTree(string key, RegistryRootKey rootKey = RegistryRootKey.HKLM, bool x64Redirection = true, bool throwOnMissingSubKey = false)
        {
            using (RegistryKey rootRegKey = GetRootRegistryKey(rootKey, x64Redirection))
            {
                rootRegKey.DeleteSubKeyTree(key, throwOnMissingSubKey);
                return RegistryErrorCode.Success;
            }
        }

        #endregion


        #region Methods (Private)

        /// <summary>
        /// With x64Redirection false, the 64-bit view is opened explicitly, so a 32-bit process
        /// reaches keys it would otherwise see redirected. With true, the static Registry keys give
        /// the process's default view. HKLM has no case of its own and falls through to default.
        /// </summary>
        static private RegistryKey GetRootRegistryKey(RegistryRootKey rootKey, bool x64Redirection)
        {
            switch (rootKey)
            {
                case RegistryRootKey.HKCR:
                    if (!x64Redirection)
                        return RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
                    return Registry.ClassesRoot;

                case RegistryRootKey.HKCU:
                    if (!x64Redirection)
                        return RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                    return Registry.CurrentUser;

                case RegistryRootKey.HKU:
                    if (!x64Redirection)
                        return RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry64);
                    return Registry.Users;

                case RegistryRootKey.HKCC:
                    if (!x64Redirection)
                        return RegistryKey.OpenBaseKey(RegistryHive.CurrentConfig, RegistryView.Registry64);
                    return Registry.CurrentConfig;

                default:
                    if (!x64Redirection)
                        return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    return Registry.LocalMachine;
            }
        }

        #endregion
    }
}
