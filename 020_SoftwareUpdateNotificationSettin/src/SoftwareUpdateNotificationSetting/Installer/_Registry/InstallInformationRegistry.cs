/*
 * Writes the installed version and an install timestamp under HKEY_LOCAL_MACHINE;
 * Registry.SetValue creates any missing key along the path.
 */
using Microsoft.Win32;
using System;

namespace SoftwareUpdateNotificationSetting.Installer._Registry
{
    public class InstallInformationRegistry
    {
        public void WriteVersion(string version)
        {
            Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + @"SOFTWARE\ExampleVendor\InstalledInformation\ExampleVendor\SoftwareUpdateNotification", "Version", version);
        }

        public void WriteInstallDate()
        {
            // The two values go to different keys, and the timestamp uses the local clock with the
            // literal underscores and colons of this format string.
            Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + @"SOFTWARE\ExampleVendor\SoftwareUpdateNotification", "InstallDate", DateTime.Now.ToString("yyyy_MM:dd_HH:mm:ss"));
        }
    }
}
