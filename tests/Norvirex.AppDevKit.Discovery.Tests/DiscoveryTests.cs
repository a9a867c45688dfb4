/*
 * Runs the Discovery class end to end against outside inputs. One is a USB device list file named
 * by the USB_DEVICE_LIST environment variable. The other is a DeviceStandIn process answering SNMP
 * on UDP 161 at loopback. The test class is its own DeviceDiscoverCallback, so reported devices go
 * into a per-instance list under a lock. Search starts a search, lets it run for a fixed time,
 * stops it, waits up to 30 seconds for the returned task and returns a copy of the list. Each test
 * then checks the devices' fields and re-validates with UpdateDeviceInfo, expecting false for a
 * device that is gone and true for one still present.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;
using Xunit;

namespace Norvirex.AppDevKit.Discovery.Tests
{
    /// <summary>
    /// The discovery jobs through Discovery: USB polling over the USB device list of the native
    /// stand-ins, network search at 127.0.0.1 against the device stand-in, re-validation of both.
    /// </summary>
    public class DiscoveryTests : DeviceDiscoverCallback, IDisposable
    {
        /// <summary>
        /// A Guid in the name keeps concurrent runs in separate folders; Dispose removes the folder
        /// and its contents.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "discovery-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<DeviceInfo> _found = new List<DeviceInfo>();

        public DiscoveryTests()
        {
            Directory.CreateDirectory(_directory);
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
        }

        /// <summary>
        /// Called for every report, possibly from another thread, hence the lock; the result value
        /// is ignored and every device is recorded.
        /// </summary>
        void DeviceDiscoverCallback.DeviceDiscoverCallback(DiscoveryResult result, DeviceInfo device)
        {
            lock (_found)
            {
                _found.Add(device);
            }
        }

        /// <summary>
        /// The search runs for the given milliseconds before Stop. The list is never cleared, so a
        /// second call in one test would also return the first call's devices.
        /// </summary>
        private List<DeviceInfo> Search(Discovery discovery, DiscoverCondition condition, int milliseconds)
        {
            var search = discovery.Start(condition, this);
            Thread.Sleep(milliseconds);
            discovery.Stop();
            // Wait returns false if the task is not finished within 30 s, which fails the test.
            Assert.True(search.Wait(30000));
            lock (_found)
            {
                // The list is copied under the lock, so late callbacks cannot change what the
                // caller checks.
                return _found.ToList();
            }
        }

        [Fact]
        public void UsbPollingListsTheDevicesAndRevalidationNoticesARemovedOne()
        {
            var list = Path.Combine(_directory, "usbdevices.txt");
            // Fields are pipe-separated. The second line has an empty seventh field and is
            // expected to be listed as UnSupported. The third, with a different first field, is
            // expected not to be listed at all.
            File.WriteAllLines(list, new[]
            {
                "0x04F9|0x0370|SN0000STANDIN|Rendatix|Stand-in MFP 1000|print,scan|Stand-in MFP 1000 Printer|USB001|9100",
                "0x04F9|0x0371|SN-NODRIVER|Rendatix|Stand-in MFP 2000|print||USB002|9100",
                "0x03F0|0x0100|OTHER|Other maker|Printer 1|print|Other printer|USB003|9100",
            });
            // The variable is process-wide and stays set after the test.
            System.Environment.SetEnvironmentVariable("USB_DEVICE_LIST", list);
            var discovery = new Discovery();

            // ToDictionary throws on a repeated serial number, so a device reported twice would
            // fail here.
            var found = Search(discovery, new DiscoverCondition { ConnectionTypes = { ConnectionType.USB } }, 2500).ToDictionary(d => d.SerialNumber);

            Assert.Equal(new[] { "SN-NODRIVER", "SN0000STANDIN" }, found.Keys.OrderBy(k => k, StringComparer.Ordinal));
            var mfp = found["SN0000STANDIN"];
            Assert.Equal("Stand-in MFP 1000", mfp.ModelName);
            Assert.Equal(ConnectionType.USB, mfp.ConnectionInfo.Interface);
            Assert.Equal(0x0370, mfp.ConnectionInfo.ProductID);
            Assert.Equal(DeviceInfo.DeviceState.Available, mfp.State);
            Assert.Contains(SupportFunction.Scan, mfp.SupportedFunctions);
            Assert.Equal(DeviceInfo.DeviceState.UnSupported, found["SN-NODRIVER"].State);

            // Rewriting the list without the first device is what re-validation is expected to
            // notice.
            File.WriteAllLines(list, File.ReadAllLines(list).Where(l => !l.Contains("SN0000STANDIN")));
            // Result blocks until re-validation finishes.
            Assert.False(discovery.UpdateDeviceInfo(mfp).Result);
            Assert.True(discovery.UpdateDeviceInfo(found["SN-NODRIVER"]).Result);
        }

        [Fact]
        public void NetworkSearchAtLoopbackFindsTheStandInAndRevalidatesIt()
        {
            // 001's SNMP discovery asks UDP 161, which the code fixes.
            var root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries to the folder holding Suite.sln, the same walk as
            // FaxDevice.RepoRoot.
            while (!File.Exists(Path.Combine(root, "Suite.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            var table = Path.Combine(_directory, "device.txt");
            // The process gets a copy in the temp folder, so the table in the repository is never
            // touched.
            File.Copy(Path.Combine(root, "stubs", "DeviceStandIn", "device.txt"), table);
            var exe = Path.Combine(root, "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
            var standIn = Process.Start(new ProcessStartInfo("mono",
                $"\"{exe}\" --table \"{table}\" --jobs \"{Path.Combine(_directory, "jobs")}\" --snmp-port 161 --raw-port off --lpr-port off")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            try
            {
                string line;
                // Skips output until the ready line. If stdout closes first, line is null and the
                // assertion below fails.
                while ((line = standIn.StandardOutput.ReadLine()) != null && !line.StartsWith("DeviceStandIn ready"))
                {
                }
                Assert.NotNull(line);
                // Drains the rest of the output so the process never blocks on a full pipe. As a
                // background thread, it does not keep the test process alive.
                new Thread(() => { while (standIn.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
                var discovery = new Discovery();
                var condition = new DiscoverCondition { ConnectionTypes = { ConnectionType.Network }, SearchAddresses = { new DiscoveryAddress(IPAddress.Loopback) } };

                // Single requires exactly one device at loopback.
                var device = Search(discovery, condition, 4000).Single();

                Assert.Equal("Stand-in MFP 1000", device.ModelName);
                Assert.Equal("SN0000STANDIN", device.SerialNumber);
                Assert.Equal("127.0.0.1", device.ConnectionInfo.IPAddress);
                Assert.Equal("STANDIN01", device.ConnectionInfo.NodeName);
                Assert.Equal(DeviceCategory.LaserOrLED, device.Category);
                Assert.Contains(SupportFunction.MultifunctionPrint, device.SupportedFunctions);
                Assert.True(discovery.UpdateDeviceInfo(device).Result);
            }
            finally
            {
                // Runs however the assertions end, so the process does not outlive the test.
                standIn.Kill();
                standIn.WaitForExit(5000);
            }
        }
    }
}
