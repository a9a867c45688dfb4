/*
 * Checks that SoftwareUpdateNotification.WriteReg copies the keys of the INI file's BasicInfo
 * section, plus the model name and ScModelID from its Param, into a per-driver subkey of
 * HKEY_LOCAL_MACHINE, and that it records an install time. Each instance gets a driver name and an
 * INI path made unique by a GUID, so separate runs do not collide. Dispose removes both the subkey
 * and the file after the test.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace SetupSoftwareUpdateNotificationReg.Tests
{
    public class SoftwareUpdateNotificationTests : IDisposable
    {
        private readonly string driverName = "Test Driver " + Guid.NewGuid().ToString("N");
        private readonly string iniPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");

        [Fact]
        public void WriteReg_WritesBasicInfoModelAndInstallDate()
        {
            // The Other section comes first and holds X, so the test can tell that only the
            // BasicInfo keys are copied; X must be absent below.
            File.WriteAllText(iniPath, "[Other]\nX=1\n[BasicInfo]\nProductType=MFC\nSeries=A\n");

            SoftwareUpdateNotification.WriteReg(new SoftwareUpdateNotification.Param { DriverName = driverName, ModelName = "MFC-1", ScModelID = "0x1234", IniFilePath = iniPath });

            using (var key = Registry.LocalMachine.OpenSubKey(SoftwareUpdateNotification.keyPath + driverName))
            {
                Assert.Equal("MFC", key.GetValue("ProductType"));
                Assert.Equal("A", key.GetValue("Series"));
                Assert.Equal("MFC-1", key.GetValue("ModelName"));
                Assert.Equal("0x1234", key.GetValue("ScModelID"));
                Assert.Null(key.GetValue("X"));
            }
            var date = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ExampleVendor\SoftwareUpdateNotification", "InstallDate", null);
            // The install time is stored as text in the layout yyyy_MM:dd_HH:mm:ss, and an exact
            // parse with the invariant culture fails the test on any other layout.
            Assert.True(DateTime.TryParseExact(date, "yyyy_MM:dd_HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var written));
            // A five-minute window tolerates a slow run while still showing that the value was
            // written by this run rather than left over from an earlier one.
            Assert.True(Math.Abs((DateTime.Now - written).TotalMinutes) < 5);
        }

        public void Dispose()
        {
            // Passing false lets cleanup pass quietly even when WriteReg failed before it created
            // the key.
            Registry.LocalMachine.DeleteSubKeyTree(SoftwareUpdateNotification.keyPath + driverName, false);
            File.Delete(iniPath);
        }
    }
}
