using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace SetupCommonLib
{
    /// <summary>
    /// HKLM access for the setup programs. The plain methods use the 32-bit view (the view the
    /// installer, a 32-bit program, sees); the *64 methods the 64-bit view. A missing key or value
    /// reads as default (0 or null); a failed write or delete returns false.
    /// </summary>
    public static class HandleRegistry
    {
        public static T GetLocalMachineRegistryValue<T>(string key, string name)
        {
            return GetValue<T>(RegistryView.Registry32, key, name);
        }

        public static bool SetLocalMachineRegistryValue<T>(string key, string name, T value)
        {
            return SetValue(RegistryView.Registry32, key, name, value);
        }

        public static bool SetLocalMachineRegistryValue64<T>(string key, string name, T value)
        {
            return SetValue(RegistryView.Registry64, key, name, value);
        }

        public static bool CheckLocalMachineRegistryKeyExist(string key)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey subKey = baseKey.OpenSubKey(key))
            {
                return subKey != null;
            }
        }

        public static bool DeleteLocalMachineRegistryKeyTree(string key, bool throwOnMissingSubKey)
        {
            return DeleteTree(RegistryView.Registry32, key, throwOnMissingSubKey);
        }

        public static bool DeleteLocalMachineRegistryKeyTree64(string key, bool throwOnMissingSubKey)
        {
            return DeleteTree(RegistryView.Registry64, key, throwOnMissingSubKey);
        }

        public static List<string> EnumrateLocalMachineSubKeyNames(string key)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey subKey = baseKey.OpenSubKey(key))
            {
                return subKey == null ? null : subKey.GetSubKeyNames().ToList();
            }
        }

        public static List<string> EnumrateLocalMachineValueNames(string key)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey subKey = baseKey.OpenSubKey(key))
            {
                return subKey == null ? null : subKey.GetValueNames().ToList();
            }
        }

        private static T GetValue<T>(RegistryView view, string key, string name)
        {
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (RegistryKey subKey = baseKey.OpenSubKey(key))
                {
                    object value = subKey == null ? null : subKey.GetValue(name);
                    if (value == null)
                    {
                        return default(T);
                    }
                    return (T)Convert.ChangeType(value, typeof(T));
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        private static bool SetValue<T>(RegistryView view, string key, string name, T value)
        {
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (RegistryKey subKey = baseKey.CreateSubKey(key))
                {
                    subKey.SetValue(name, value);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool DeleteTree(RegistryView view, string key, bool throwOnMissingSubKey)
        {
            try
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                {
                    baseKey.DeleteSubKeyTree(key, throwOnMissingSubKey);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
