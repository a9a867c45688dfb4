/*
 * Runs MyInstaller as an installer host would, calling Install and then Commit with one shared
 * state table. It checks three results: the assembly's file version written to the Version value,
 * an install time in the yyyy_MM:dd_HH:mm:ss layout, and the version view model's title showing
 * that same version. The registry collection keeps this test from running at the same time as the
 * other tests that touch these keys.
 */
using MessageLibrary.Properties;
using Microsoft.Win32;
using SoftwareUpdateNotificationSetting.Installer;
using SoftwareUpdateNotificationSetting.ViewModels;
using System.Collections;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

namespace SoftwareUpdateNotificationSetting.Tests
{
    [Collection("registry")]
    public class InstallerTests
    {
        private const string VersionKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\ExampleVendor\InstalledInformation\ExampleVendor\SoftwareUpdateNotification";

        [Fact]
        public void Install_RecordsVersionAndDate_AndTheVersionViewShowsThem()
        {
            // Blanking Version first ensures that the later equality comes from this install and
            // not from an earlier run.
            Registry.SetValue(VersionKey, "Version", "");

            // As an installer runs the [RunInstaller] class: Install, then Commit with the saved state.
            var installer = new MyInstaller();
            var state = new Hashtable();
            installer.Install(state);
            installer.Commit(state);

            var fileVersion = FileVersionInfo.GetVersionInfo(typeof(MyInstaller).Assembly.Location).FileVersion;
            Assert.False(string.IsNullOrEmpty(fileVersion));
            Assert.Equal(fileVersion, Registry.GetValue(VersionKey, "Version", null));
            var date = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ExampleVendor\SoftwareUpdateNotification", "InstallDate", null);
            Assert.Matches(new Regex(@"^\d{4}_\d{2}:\d{2}_\d{2}:\d{2}:\d{2}$"), date);

            var view = new VersionUserControlViewModel();
            Assert.Equal(Resources.Title + "  " + Resources.Version + " : " + fileVersion, view.TitleAndVersion.Value);
        }
    }
}
