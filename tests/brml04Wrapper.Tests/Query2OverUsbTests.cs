/*
 * Tests that run firmware and status queries through the Query2 service factories against the
 * device that the UsbDeviceStandIn fixture sets up, finding it either by printer name or by vendor
 * and product ID. Each test builds a service, blocks on .Result for a single query, and checks
 * values that match the fixture's device list and reply table. The shared xUnit collection creates
 * one fixture for all of these tests and runs them one after another, not in parallel.
 */
using System;
using System.Linq;
using System.Threading;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;
using Xunit;

namespace brml04Wrapper.Tests
{
    /// <summary>
    /// Query2's USB jobs through 023's services, FenviRa and this wrapper to the device stand-in.
    /// </summary>
    [Collection("UsbDeviceStandIn")]
    public class Query2OverUsbTests
    {
        [Fact]
        public void FirmwareByPrinterName()
        {
            // The printer name has to match the name field that UsbDeviceStandIn writes into its
            // device list.
            using (var service = SimpleQueryService.CreateServiceForUsbDevice(UsbDeviceStandIn.PrinterName, TimeSpan.FromSeconds(10)))
            {
                var firmware = service.QueryFirmwareInformation(CancellationToken.None).Result;
                Assert.Equal("Stand-in MFP 1000", firmware.ModelName);
                Assert.Equal("SN0000STANDIN", firmware.SerialNumber);
                // Assert.Equal compares the two sequences element by element, so the firmware
                // entries must also arrive in this order.
                Assert.Equal(new[] { "MAIN=A", "SUB1=1.00" }, firmware.FirmVersions.Select(v => v.FirmID + "=" + v.Version));
            }
        }

        [Fact]
        public void FirmwareByVendorAndProductID()
        {
            // These two IDs are the first two fields of the fixture's device list entry.
            using (var service = SimpleQueryService.CreateServiceForWinUsbDevice(0x04F9, 0x0370, null, TimeSpan.FromSeconds(10)))
            {
                Assert.Equal("SN0000STANDIN", service.QueryFirmwareInformation(CancellationToken.None).Result.SerialNumber);
            }
        }

        [Fact]
        public void StatusByPrinterName()
        {
            var created = QueryServiceEx.CreateServiceForUsbDeviceAsync(UsbDeviceStandIn.PrinterName, null, null, TimeSpan.FromSeconds(10)).Result;
            // The async factory returns a wrapper, so its state is checked before Value is used.
            Assert.Equal(QueryState.Success, created.Result);
            using (var service = created.Value)
            {
                var xml = service.QueryDeviceInformationXmlAsync(QueryParam.GetStatus, CancellationToken.None).Result.Value;
                // These are plain substring checks on the raw XML, so they depend on the exact
                // element text and have no whitespace inside the tags.
                Assert.Contains("<StatusCode>10001</StatusCode>", xml);
                Assert.Contains("<CurrentNum>80</CurrentNum>", xml);
            }
        }

        /// <summary>
        /// The scanner path sends the device clock (a PJL command without a reply) before the status query.
        /// </summary>
        [Fact]
        public void StatusByVendorAndProductID()
        {
            var created = QueryServiceEx.CreateServiceForUsbScannerDeviceAsync(0x04F9, 0x0370, null, null, TimeSpan.FromSeconds(10)).Result;
            Assert.Equal(QueryState.Success, created.Result);
            using (var service = created.Value)
            {
                Assert.Contains("<StatusCode>10001</StatusCode>", service.QueryDeviceInformationXmlAsync(QueryParam.GetStatus, CancellationToken.None).Result.Value);
            }
        }

        [Fact]
        public void UnknownPrinterFailsToCommunicate()
        {
            using (var service = SimpleQueryService.CreateServiceForUsbDevice("No such printer", TimeSpan.FromSeconds(3)))
            {
                // Blocking on .Result wraps a failure in an AggregateException, which ThrowsAny
                // accepts but an exact-type Throws would not.
                Assert.ThrowsAny<Exception>(() => service.QueryFirmwareInformation(CancellationToken.None).Result);
            }
        }
    }
}
