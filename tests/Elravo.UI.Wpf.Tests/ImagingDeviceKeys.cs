/*
 * Writes registry entries under HKLM for a test to resolve a device against. The first is a
 * randomly named imaging-class device subkey. It holds DeviceID and MatchingDeviceId, plus a
 * DeviceData child with a node name and IP address. The second is one IgnoreHWSerNum value under
 * usbflags, which is set or removed by ignoreSerial.
 */
using System;
using Microsoft.Win32;

namespace Elravo.UI.Wpf.Tests
{
    /// <summary>
    /// Writes what the scanner driver's installation leaves under HKLM: one imaging-class device key
    /// and the usbflags key. Disposing removes the device key.
    /// </summary>
    internal sealed class ImagingDeviceKeys : IDisposable
    {
        private const string ImagingClass = @"SYSTEM\CurrentControlSet\Control\Class\{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}";
        private readonly string _subKey;

        public ImagingDeviceKeys(string matchingDeviceId, string nodeName = null, string ipAddress = null, bool ignoreSerial = false, int vid = 0, int pid = 0)
        {
            // A name from "9100" to "9998"; Next's upper bound of 999 is exclusive.
            _subKey = "9" + new Random().Next(100, 999);
            // The last segment of the class path, the braced class id, then a backslash and the
            // subkey, e.g. "{…}\9123"; tests pass this as /StiDevice.
            DeviceId = ImagingClass.Substring(ImagingClass.LastIndexOf('\\') + 1) + "\\" + _subKey;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ImagingClass + "\\" + _subKey))
            {
                key.SetValue("DeviceID", DeviceId);
                key.SetValue("MatchingDeviceId", matchingDeviceId);
                using (RegistryKey data = key.CreateSubKey("DeviceData"))
                {
                    data.SetValue("DeviceNodeName", nodeName ?? "");
                    data.SetValue("DeviceIpAddr", ipAddress ?? "");
                }
            }
            using (RegistryKey flags = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\usbflags"))
            {
                // Example: vid 0x04F9 and pid 0x02AB give IgnoreHWSerNum04F902AB.
                string name = string.Format("IgnoreHWSerNum{0:X4}{1:X4}", vid, pid);
                if (ignoreSerial)
                {
                    flags.SetValue(name, new byte[] { 1 }, RegistryValueKind.Binary);
                }
                else
                {
                    // With false, a missing value raises no exception, so a flag left by an
                    // earlier instance is cleared without failing.
                    flags.DeleteValue(name, false);
                }
            }
        }

        public string DeviceId { get; }

        public void Dispose()
        {
            // Only the device subkey is removed; the usbflags value stays until another instance
            // sets or deletes it.
            Registry.LocalMachine.DeleteSubKeyTree(ImagingClass + "\\" + _subKey, false);
        }
    }
}
