/*
 * Gives the culture's three-letter Windows language name and an OS tag such as "W6_1_x64" for
 * version 6.1 on a 64-bit OS; a 32-bit OS omits "_x64".
 */
namespace Norvirex.AppDevKit.UpdateCheck.Enviroment
{
    using System;
    using System.Globalization;

    public class OSEnviroment : IOSEnviroment
    {
        public string Locale => CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName;

        public string OSVersion
        {
            get
            {
                var os = Environment.OSVersion;

                return $"W{ os.Version.Major.ToString() }_{ os.Version.Minor.ToString() }{ (Environment.Is64BitOperatingSystem ? "_x64" : "")}";
            }
        }
    }
}
