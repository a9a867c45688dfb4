/*
 * Reports the current culture's three-letter Windows language name and a short Windows version tag
 * for update checks.
 */
using Rendatix.AppDevKit.UpdateCheck.Enviroment;
using System;
using System.Globalization;

namespace Rendatix.AppDevKit.UpdateCheck.WPF.Enviroment
{
    public class WinOSEnviroment : IOSEnviroment
    {
        /// <summary>
        /// 環境情報を取得する
        /// </summary>
        public string Locale
        {
            get => CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName;
        }

        /// <summary>
        /// OSバージョンを取得する
        /// </summary>
        public string OSVersion { 
            get {
                var osver = Environment.OSVersion;
                // Version 10.0 on 64-bit Windows yields W10_0_x64, and on 32-bit yields W10_0; the
                // suffix follows the OS, not the process.
                string ret = "W" + osver.Version.Major.ToString() + "_" + osver.Version.Minor.ToString();
                return Environment.Is64BitOperatingSystem ? ret + "_x64" : ret;
            }
        }
    }
}
