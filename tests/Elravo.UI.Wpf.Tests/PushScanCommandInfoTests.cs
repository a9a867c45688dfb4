/*
 * Tests how PushScanCommandInfo turns a scan-button command line into a scan key type and a
 * device. The /StiDevice id points at a registry key written by ImagingDeviceKeys. That key is
 * matched against the device history by IP address or node name for network devices, or by VID and
 * PID for USB. A USB device missing from the history is found by the device search instead.
 * Dispose empties the history and clears the current device, so each test starts without either.
 */
using System;
using System.IO;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.PushScan;
using Xunit;

namespace Elravo.UI.Wpf.Tests
{
    [Collection("Elravo")]
    public class PushScanCommandInfoTests : IDisposable
    {
        private const string ScanToFile = "{FC4767C1-C8B3-48A2-9CFA-2E90CB3D3590}";
        private const string ScanToEmail = "{c686dcee-54f2-419e-9a27-2fc7f2e98f9e}";

        /// <summary>
        /// History entries get the model name "Model " plus their id, so tests can tell which entry
        /// was picked.
        /// </summary>
        private static DeviceInfoCapability Network(string id, string node, string ip) => new DeviceInfoCapability
        {
            UniqueId = id,
            ModelName = "Model " + id,
            ConnectionInfo = new ConnectionInfo { Interface = ConnectionType.CT_Network, NodeName = node, IpAddress = ip },
        };

        private static DeviceInfoCapability Usb(string id, int vid, int pid) => new DeviceInfoCapability
        {
            UniqueId = id,
            ModelName = "Model " + id,
            ConnectionInfo = new ConnectionInfo { Interface = ConnectionType.CT_USB, VendorId = vid, ProductId = pid },
        };

        public void Dispose()
        {
            ApplicationService.Instance.DeviceManager.DeviceHistoryList.Clear();
            ApplicationService.Instance.DeviceManager.CurrentDevice = null;
        }

        [Fact]
        public void NetworkScanButton_FindsHistoryDeviceByIpAddressAndBuildsItsPushScanSettings()
        {
            var history = ApplicationService.Instance.DeviceManager.DeviceHistoryList;
            history.Add(new DeviceContext(Network("A", "printer-a", "127.0.0.5")));
            history.Add(new DeviceContext(Network("B", "printer-b", "127.0.0.6")));
            using (var keys = new ImagingDeviceKeys("wsd\\scanner", nodeName: "", ipAddress: "127.0.0.6"))
            {
                var info = new PushScanCommandInfo($"/StiEvent:{ScanToFile} /StiDevice:{keys.DeviceId}");
                // Builds the device's default push-scan settings, which are checked below for a
                // File key with push scan turned on.
                info.CreateDeviceDefaultPushScanSettingInfo();

                Assert.Equal(PushScanSettingInfo.Types.ScanKeyType.File, info.Event);
                Assert.Equal("B", info.DeviceInfo.UniqueId);
                Assert.True(info.DeviceDefaultPushScanSettingInfo.IsSetPushScan);
                Assert.Contains(info.DeviceDefaultPushScanSettingInfo.ScanKeySettingList,
                    s => s.ScanKeyType == PushScanSettingInfo.Types.ScanKeyType.File && s.ScanParam.IsPushScan);
            }
        }

        [Fact]
        public void UsbScanButton_MatchesVidPid_AndWithSerialIgnoredTakesOnlyTheCurrentDevice()
        {
            var history = ApplicationService.Instance.DeviceManager.DeviceHistoryList;
            history.Add(new DeviceContext(Usb("U1", 0x04F9, 0x02AB)));
            history.Add(new DeviceContext(Usb("U2", 0x04F9, 0x02AB)));
            // The two options are separated by a comma here and by a space elsewhere; the parser
            // accepts both.
            string command = "/StiEvent:" + ScanToEmail + ",/StiDevice:";

            using (var keys = new ImagingDeviceKeys("usb\\vid_04f9&pid_02ab", vid: 0x04F9, pid: 0x02AB))
            {
                // Without the ignore-serial flag, two history entries with the same VID and PID
                // resolve to the first one, U1.
                Assert.Equal("U1", new PushScanCommandInfo(command + keys.DeviceId).DeviceInfo.UniqueId);
            }
            // Once serial numbers are ignored, matching entries cannot be told apart, and the
            // current device U2 is taken instead of the first match.
            ApplicationService.Instance.DeviceManager.CurrentDevice = history[1];
            using (var keys = new ImagingDeviceKeys("usb\\vid_04f9&pid_02ab", ignoreSerial: true, vid: 0x04F9, pid: 0x02AB))
            {
                var info = new PushScanCommandInfo(command + keys.DeviceId);
                Assert.Equal("U2", info.DeviceInfo.UniqueId);
                Assert.Equal(PushScanSettingInfo.Types.ScanKeyType.Email, info.Event);
            }
        }

        [Fact]
        public void UsbScanButton_NotInHistory_IsFoundByTheDeviceSearch()
        {
            string list = Path.GetTempFileName();
            // The device search reads this file named by USB_DEVICE_LIST. Its second row matches
            // 0x04F9/0x02AB, so that row's serial SN2 becomes UniqueId and its model the
            // ModelName.
            File.WriteAllLines(list, new[]
            {
                "# VID|PID|Serial|Manufacturer|Model|Functions|PrinterName|Port|RawPort",
                "0x04F9|0x0370|SN1|Rendatix|Stand-in MFP 1000|print,scan||USB001|9100",
                "0x04F9|0x02AB|SN2|Rendatix|Stand-in MFP 2000|scan||USB002|9100",
            });
            Environment.SetEnvironmentVariable("USB_DEVICE_LIST", list);
            try
            {
                using (var keys = new ImagingDeviceKeys("usb\\vid_04f9&pid_02ab", vid: 0x04F9, pid: 0x02AB))
                {
                    var info = new PushScanCommandInfo($"/StiEvent:{ScanToFile} /StiDevice:{keys.DeviceId}");
                    Assert.Equal("SN2", info.DeviceInfo.UniqueId);
                    Assert.Equal("Stand-in MFP 2000", info.DeviceInfo.ModelName);
                }
            }
            finally
            {
                // Cleared before the file is deleted, so no later test reads a list that no longer
                // exists.
                Environment.SetEnvironmentVariable("USB_DEVICE_LIST", null);
                File.Delete(list);
            }
        }

        /// <summary>
        /// Three rejected inputs: an event id that names no scan key, a command without /StiDevice,
        /// and a device id whose subkey does not exist.
        /// </summary>
        [Theory]
        [InlineData("/StiEvent:{00000000-0000-0000-0000-000000000000} /StiDevice:x")]
        [InlineData("/StiEvent:" + ScanToFile)]
        [InlineData("/StiEvent:" + ScanToFile + " /StiDevice:{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}\\nosuchdevice")]
        public void BadCommandLine_OrUnknownDevice_IsRejected(string command)
        {
            // The imaging-class key exists on any installed system, holding another device here.
            using (new ImagingDeviceKeys("wsd\\scanner"))
            {
                // Each of these ends in an ArgumentException from the constructor itself.
                Assert.Throws<ArgumentException>(() => new PushScanCommandInfo(command));
            }
        }
    }
}
