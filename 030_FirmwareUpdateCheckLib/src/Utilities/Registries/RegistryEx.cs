using Microsoft.Win32;

namespace FirmwareUpdateCheckLib.Utilities.Registries
{
    /// <summary>
    /// HKEY_LOCAL_MACHINE の読み取り
    /// </summary>
    internal static class RegistryEx
    {
        public const string RegistryKeySoftware = @"SOFTWARE";

        /// <summary>
        /// 32bit用のキー（SOFTWARE\WOW6432Node）があれば "\WOW6432Node"、なければ空文字
        /// </summary>
        public static string GetWow6432Path()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(RegistryKeySoftware + @"\WOW6432Node"))
            {
                return key != null ? @"\WOW6432Node" : string.Empty;
            }
        }

        /// <summary>
        /// HKLM\path のサブキー名。キーがなければ空
        /// </summary>
        public static string[] GetLocalMachineSubKeys(string path)
        {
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
