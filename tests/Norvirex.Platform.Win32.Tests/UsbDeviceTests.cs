using System;
using System.IO;
using System.Linq;
using Norvirex.Platform.Win32;
using Xunit;

namespace Norvirex.Platform.Win32.Tests
{
    /// <summary>
    /// USB enumeration and printer port lookup over the SetupAPI and spooler stand-ins, which read the
    /// USB device list written here.
    /// </summary>
    public class UsbDeviceTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps the lists of concurrent tests and runs apart.
        /// </summary>
        private readonly string _list = Path.Combine(Path.GetTempPath(), "usbdevices-" + Guid.NewGuid().ToString("N") + ".txt");

        public UsbDeviceTests()
        {
            File.WriteAllLines(_list, new[]
            {
                "0x04F9|0x0370|SN-A|Rendatix|Stand-in MFP 1000|print,scan|MFP A|USB001|9100",
                "0x04F9|0x0370|SN-B|Rendatix|Stand-in MFP 1000|print,scan||USB002|9100",
                "0x04F9|0x0380|SN-S|Rendatix|Stand-in Scanner 10|scan|||9100",
                "0x03F0|0x0100|OTHER|Other maker|Printer 1|print|Other printer|USB003|9100",
            });
            Environment.SetEnvironmentVariable("USB_DEVICE_LIST", _list);
        }

        public void Dispose()
        {
            File.Delete(_list);
        }

        [Fact]
        public void PortNameIsTheUnitsOwnByItsSerialNumber()
        {
            var manager = new PrinterDriverPortManager();
            Assert.Equal("USB001", manager.GetUSBPortName(0x04F9, 0x0370, "SN-A"));
            Assert.Equal("USB002", manager.GetUSBPortName(0x04F9, 0x0370, "SN-B"));
            // A serial number that is not in the list yields null.
            Assert.Null(manager.GetUSBPortName(0x04F9, 0x0370, "SN-NOT-CONNECTED"));
            // SN-S is listed but has neither friendly name nor port, so the lookup yields null for
            // it as well.
            Assert.Null(manager.GetUSBPortName(0x04F9, 0x0380, "SN-S"));
        }

        [Fact]
        public void EnumerationKeepsTheGivenVendorsWithTheirPrinterAndScanner()
        {
            // Keys the result by serial number; ToDictionary throws if enumeration returns a
            // serial twice.
            var devices = new BrUsb().EnumerateDevices(new[] { UsbDeviceVendor.BR }).ToDictionary(d => d.SerialNumber);

            Assert.Equal(new[] { "SN-A", "SN-B", "SN-S" }, devices.Keys.OrderBy(k => k));
            var a = devices["SN-A"];
            Assert.Equal("Stand-in MFP 1000", a.ModelName);
            Assert.Equal("Rendatix", a.VendorName);
            Assert.True(a.PrintSupport && a.ScanSupport && a.PossiblyMultiFunctionDevice);
            Assert.Equal("USB001", a.VirtualPrinterPort);
            Assert.Equal("MFP A", a.PrinterFriendlyName);
            Assert.True(a.PrinterDriverInstalled);
            // SN-B has a port but an empty friendly name, and that counts as no installed driver.
            Assert.False(devices["SN-B"].PrinterDriverInstalled);
            Assert.True(devices["SN-S"].DocumentScanner);
            Assert.Equal(BrUsbDeviceType.DocumentScanner, devices["SN-S"].DeviceType);

            // With ALL, the other maker's row is kept as well, which makes four devices.
            Assert.Equal(4, new BrUsb().EnumerateDevices(new[] { UsbDeviceVendor.ALL }).Count());
        }
    }
}
