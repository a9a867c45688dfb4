using System;
using System.Linq;

namespace Norvirex.Platform.Win32
{
    public partial class BrUsbPrintSocket
    {
        /// <summary>
        /// Device interface class of the USB printing class driver (usbprint).
        /// </summary>
        internal static readonly Guid GUID_DEVINTERFACE_INTERNALDEFINITION_USBPRINT = new Guid("28d78fad-5a12-11d1-ae5b-0000f803a8c2");

        /// <summary>
        /// Device interface class of IPP-over-USB printing. The repo does not hold its value; this one
        /// was made up here (no stand-in device exposes it).
        /// </summary>
        internal static readonly Guid GUID_DEVINTERFACE_INTERNALDEFINITION_IPPUSBPRINT = new Guid("5b6c1e0b-7d3a-4f4e-9a41-3f2d1c0e8b75");

        /// <summary>
        /// Looks through the interfaces of one class for the unit: a path with the unit's parent id
        /// prefix or serial number wins; a path with only the vendor/product pair counts when the unit
        /// has no key to tell it from others.
        /// </summary>
        private static bool FindUsbPrintnerInterfaceProc(int vendorID, int productID, string serial, ref string interfaceName, bool bConnected, Guid interfaceClass)
        {
            var matcher = new UsbDeviceMatcher(vendorID, productID, serial);
            var best = SetupApi.GetDeviceInterfaces(interfaceClass, bConnected)
                .Where(i => BrUsb.IsUnit(matcher, i.DevicePath))
                .Select(i => new { i.DevicePath, Match = matcher.Match(i.DevicePath) })
                .OrderByDescending(m => m.Match)
                .FirstOrDefault();
            if (best == null)
            {
                return false;
            }
            interfaceName = best.DevicePath;
            return true;
        }
    }
}
