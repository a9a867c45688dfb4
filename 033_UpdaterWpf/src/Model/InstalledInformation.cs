/*
 * Reads the installed version and install path once, at construction, from a fixed HKLM registry
 * key; IsInstalled is true only when the Version value is a non-empty string.
 */
using Microsoft.Win32;
using System;

namespace Updater.Wpf.Model
{
    public class InstalledInformation
    {
        private const string scRegKey32 = @"SOFTWARE\Rendatix\iPrint&Scan";
        private const string scRegKey64 = @"SOFTWARE\WOW6432Node\Rendatix\iPrint&Scan";

        public string InstalledVersion { get; private set; }
        public string AssemblyPath { get; private set; }
        public bool IsInstalled { get { return !String.IsNullOrEmpty(InstalledVersion); } }

        public InstalledInformation()
        {
            InstalledVersion = GetInstalledVersion();
            AssemblyPath = GetAssemblyPath();
        }

        private static string GetInstalledVersion()
        {
            using (var keyLm = OpenAppRegistryKey())
            {
                if (keyLm != null)
                {
                    // A missing value, or a value that is not a string, gives null through the as
                    // cast.
                    return keyLm.GetValue("Version") as string;
                }
            }
            return null;
        }

        private static string GetAssemblyPath()
        {
            using (var keyLm = OpenAppRegistryKey())
            {
                if (keyLm != null)
                {
                    return keyLm.GetValue("Path") as string;
                }
            }
            return null;
        }

        private static RegistryKey OpenAppRegistryKey()
        {
            // A 64-bit process reads the WOW6432Node path directly; a 32-bit process reads the
            // plain path, which the registry redirects to the same WOW6432Node location.
            var regKey = Environment.Is64BitProcess ? scRegKey64 : scRegKey32;

            using (var keyLm = Registry.LocalMachine)
            {
                // Returns null when the subkey does not exist; the caller disposes the key it gets
                // back.
                return keyLm.OpenSubKey(regKey);
            }
        }
    }
}
