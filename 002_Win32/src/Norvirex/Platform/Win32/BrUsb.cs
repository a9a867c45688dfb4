using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Norvirex.Platform.Win32
{
    /// <summary>
    /// Lists the connected USB devices of the given vendors with what they offer: the USB printing
    /// interface and the printer queue on its port, the still-image (scanner) interface.
    /// </summary>
    public class BrUsb
    {
        public IEnumerable<UsbDeviceInfo> EnumerateDevices(UsbDeviceVendor[] vendors)
        {
            var result = new List<UsbDeviceInfo>();
            var scanners = SetupApi.GetDeviceInterfaces(SetupApi.GUID_DEVINTERFACE_IMAGE, true, SetupApi.SPDRP_FRIENDLYNAME);
            var devices = SetupApi.GetDeviceInterfaces(SetupApi.GUID_DEVINTERFACE_USB_DEVICE, true,
                SetupApi.SPDRP_DEVICEDESC, SetupApi.SPDRP_MFG, SetupApi.SPDRP_LOCATION_INFORMATION);
            foreach (var device in devices)
            {
                // \\?\usb#vid_04f9&pid_0370#<serial or instance id>#{interface class}
                string[] segments = device.DevicePath.Split('#');
                Match ids = segments.Length > 2 ? Regex.Match(segments[1], "vid_([0-9a-f]{4})&pid_([0-9a-f]{4})", RegexOptions.IgnoreCase) : Match.Empty;
                if (!ids.Success)
                {
                    continue;
                }
                int vendorID = Convert.ToInt32(ids.Groups[1].Value, 16);
                int productID = Convert.ToInt32(ids.Groups[2].Value, 16);
                if (!vendors.Any(v => v == UsbDeviceVendor.ALL || (int)v == vendorID))
                {
                    continue;
                }

                var info = new UsbDeviceInfo
                {
                    VendorID = vendorID,
                    ProductID = productID,
                    SerialNumber = segments[2],
                    ModelName = device.Properties[SetupApi.SPDRP_DEVICEDESC],
                    VendorName = device.Properties[SetupApi.SPDRP_MFG],
                    Location = device.Properties[SetupApi.SPDRP_LOCATION_INFORMATION],
                };

                string printInterface = null;
                info.PrintSupport = BrUsbPrintSocket.FindUsbPrintnerInterface(vendorID, productID, info.SerialNumber, ref printInterface, true);
                if (info.PrintSupport)
                {
                    info.VirtualPrinterPort = new PrinterDriverPortManager().GetUSBPortName(vendorID, productID, info.SerialNumber);
                    info.PrinterFriendlyName = info.VirtualPrinterPort != null ? SetupApi.GetPrinterOnPort(info.VirtualPrinterPort) : null;
                    info.PrinterDriverInstalled = info.PrinterFriendlyName != null;
                }

                // A still-image interface exists once the scanner driver is installed.
                var matcher = new UsbDeviceMatcher(vendorID, productID, info.SerialNumber);
                var scanner = scanners.FirstOrDefault(s => IsUnit(matcher, s.DevicePath));
                if (scanner != null)
                {
                    info.ScanSupport = true;
                    info.ScannerDriverInstalled = true;
                    info.ScannerFriendlyName = scanner.Properties[SetupApi.SPDRP_FRIENDLYNAME];
                }

                info.DocumentScanner = info.ScanSupport && !info.PrintSupport;
                info.PossiblyMultiFunctionDevice = info.ScanSupport && info.PrintSupport;
                info.DeviceType = info.DocumentScanner ? BrUsbDeviceType.DocumentScanner : BrUsbDeviceType.Unknown;
                result.Add(info);
            }
            return result;
        }

        internal static bool IsUnit(UsbDeviceMatcher matcher, string devicePath)
        {
            UsbDevicePathMatch match = matcher.Match(devicePath);
            return match > UsbDevicePathMatch.Vidpid_only || (match == UsbDevicePathMatch.Vidpid_only && matcher.HasNoUnitKey());
        }
    }
}
