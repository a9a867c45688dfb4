/*
 * Tests ScannerInformation over text-file lists named by the SCANNERINFO_LIST and USB_DEVICE_LIST
 * environment variables. The constructor writes these lists into a fresh temp folder for each
 * test, and Dispose deletes the folder. The USB test reads VID and PID from the scanner list and
 * asks IsOnline with them. The network test also starts DeviceStandIn under mono with only SNMP,
 * on a free port, and passes that port through STANDIN_SNMP_PORT. Environment variables are
 * process-wide, so they hold for all code in the test process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using ScannerInfoWrapper;
using Xunit;

namespace ScannerInfoWrapper.Tests
{
    /// <summary>
    /// Scanner settings and online checks through ScannerInformation over the ScannerInfo.dll stand-ins
    /// (scanner list, USB device list, SNMP to the device stand-in).
    /// </summary>
    public class ScannerInformationTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "scannerinfo-tests-" + Guid.NewGuid().ToString("N"));

        public ScannerInformationTests()
        {
            Directory.CreateDirectory(_directory);
            // Fields are split by "|". The test reads the VID and PID from the third and fourth
            // fields and the address from the fifth. The USB line leaves the address empty, and
            // the LAN line has 0 for both IDs.
            File.WriteAllLines(Path.Combine(_directory, "scanners.txt"), new[]
            {
                "Stand-in MFP 1000 USB|Stand-in Scanner Driver|0x04F9|0x0370||0",
                "Stand-in MFP 1000 LAN|Stand-in Scanner Driver|0|0|127.0.0.1|1",
            });
            File.WriteAllLines(Path.Combine(_directory, "usbdevices.txt"), new[]
            {
                "0x04F9|0x0370|SN0000STANDIN|Rendatix|Stand-in MFP 1000|print,scan|Stand-in MFP 1000 Printer|USB001|9100",
                "0x04F9|0x0371|SN-PRINTER|Rendatix|Stand-in Printer 2000|print|Stand-in Printer 2000|USB002|9100",
            });
            Environment.SetEnvironmentVariable("SCANNERINFO_LIST", Path.Combine(_directory, "scanners.txt"));
            Environment.SetEnvironmentVariable("USB_DEVICE_LIST", Path.Combine(_directory, "usbdevices.txt"));
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
        }

        [Fact]
        public void UsbScannerSettingsAndOnlineCheck()
        {
            var info = ScannerInformation.GetScannerInformation("Stand-in MFP 1000 USB");
            Assert.True(info.IsUSB);
            Assert.Equal(0x04F9, info.VID);
            Assert.Equal(0x0370, info.PID);
            Assert.True(ScannerInformation.IsOnline(info.VID, info.PID));
        }

        [Fact]
        public void NetworkScannerSettingsAndOnlineCheck()
        {
            var info = ScannerInformation.GetScannerInformation("Stand-in MFP 1000 LAN");
            Assert.False(info.IsUSB);
            Assert.Equal("127.0.0.1", info.IPAddressOrNodeName);

            var root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up parent folders until one holds Suite.sln.
            while (!File.Exists(Path.Combine(root, "Suite.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            var table = Path.Combine(_directory, "device.txt");
            // The table is copied into the temp folder, because DeviceStandIn writes SETs back to
            // its table file.
            File.Copy(Path.Combine(root, "stubs", "DeviceStandIn", "device.txt"), table);
            var standIn = Process.Start(new ProcessStartInfo("mono",
                $"\"{Path.Combine(root, "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe")}\" --table \"{table}\" --jobs \"{Path.Combine(_directory, "jobs")}\" --snmp-port 0 --raw-port off --lpr-port off")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                string line;
                // Skips output until the ready line; a null line means the process ended first.
                while ((line = standIn.StandardOutput.ReadLine()) != null && !line.StartsWith("DeviceStandIn ready"))
                {
                }
                Assert.NotNull(line);
                // Takes the port from the ready line, e.g. "snmp=40123" gives "40123".
                Environment.SetEnvironmentVariable("STANDIN_SNMP_PORT", Regex.Match(line, @"snmp=(\d+)").Groups[1].Value);
                Assert.True(ScannerInformation.IsOnline(info.IPAddressOrNodeName));
            }
            finally
            {
                Environment.SetEnvironmentVariable("STANDIN_SNMP_PORT", null);
                standIn.Kill();
                standIn.WaitForExit(5000);
            }
        }
    }
}
