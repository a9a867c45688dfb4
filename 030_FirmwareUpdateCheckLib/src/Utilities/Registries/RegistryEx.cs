/*
 * Helpers over HKEY_LOCAL_MACHINE: picking the 32-bit view suffix, listing subkeys and reading
 * values. A missing key becomes an empty array or null instead of an exception.
 */
using Microsoft.Win32;
using System;

namespace FirmwareUpdateCheckLib.Utilities.Registries
{
    /// <summary>
    /// HKEY_LOCAL_MACHINE の読み取り
    /// </summary>
    internal static class RegistryEx
    {
        public const string RegistryKeySoftware = @"SOFTWARE";

        /// <summary>
        /// 64bit Windows では 32bit用のビュー "\WOW6432Node"、それ以外（32bit Windows、リダイレクトのない Mono）は空文字
        /// </summary>
        public static string GetWow6432Path()
        {
            // Appended to SOFTWARE, this gives SOFTWARE\WOW6432Node on 64-bit Windows and plain
            // SOFTWARE everywhere else.
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.Is64BitOperatingSystem ? @"\WOW6432Node" : string.Empty;
        }

        /// <summary>
        /// HKLM\path のサブキー名。キーがなければ空
        /// </summary>
        public static string[] GetLocalMachineSubKeys(string path)
        {
            // Trailing backslashes are trimmed, so "SOFTWARE\" still opens. Disposing the key
            // releases its handle.
            using (var key = Registry.LocalMachine.OpenSubKey(path.TrimEnd('\\')))
            {
                return key?.GetSubKeyNames() ?? new string[0];
            }
        }

        /// <summary>
        /// "HKEY_LOCAL_MACHINE\..." の値。キーか値がなければnull
        /// </summary>
        public static object GetValue(string keyName, string valueName) => Registry.GetValue(keyName, valueName, null);
    }
}
