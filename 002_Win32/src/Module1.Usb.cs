using System;
using Microsoft.Win32;

// The two device-tree helpers of the native module that UsbDeviceMatcher calls (the rest of Module1 is
// left out of the build).
internal partial class Module1
{
    /// <summary>
    /// The ParentIdPrefix Windows gives the interface children of a composite USB device, kept in the
    /// device's Enum key; null when the device has none.
    /// </summary>
    internal static string GetParentIdPrefix(int vendorID, int productID, string serial)
    {
        string path = string.Format(@"SYSTEM\CurrentControlSet\Enum\USB\VID_{0:X4}&PID_{1:X4}\{2}", vendorID, productID, serial);
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
        {
            return key?.GetValue("ParentIdPrefix") as string;
        }
    }

    /// <summary>
    /// A device path segment holds the key when it is the key or starts with it followed by '&amp;'
    /// (an interface child's instance id is the parent id prefix plus "&amp;0000"). Case does not matter.
    /// </summary>
    internal static bool PathSegmentMatches(string segment, string key)
    {
        return string.Equals(segment, key, StringComparison.OrdinalIgnoreCase)
            || segment.StartsWith(key + "&", StringComparison.OrdinalIgnoreCase);
    }
}
