/*
 * Reads a string value from the local machine registry hive.
 */
using Microsoft.Win32;
using System.Security.Principal;

namespace Lanranix.BfLog.Lib.Net.Controller
{
    internal static class WindowsAttributeController
    {
        public static string GetHKLMValue(string keyName, string valueName)
        {
            try
            {
                using (RegistryKey hklm = Registry.LocalMachine.OpenSubKey(keyName))
                {
                    return (string)hklm.GetValue(valueName);
                }
            }
            catch
            {
                // Any exception, such as a missing key or a non-string value, yields an empty
                // string; a missing value under an existing key returns null.
                return string.Empty;
            }
        }
    }
}
