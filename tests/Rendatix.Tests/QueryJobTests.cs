using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Communication.Network.PJL.CommunicationByPJL;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.Network;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;
using Norvirex.AppDevKit.Query2.LibraryInterface.SDK;
using Norvirex.Common.Device;
using Xunit;

namespace Rendatix.Tests
{
    /// <summary>
    /// One test per job of the library, through its public services, against the device stand-in.
    /// </summary>
    [Collection("DeviceStandIn")]
    public class QueryJobTests
    {
        /// <summary>
        /// One fixed culture for every service, so message texts such as "Supplies low" and
        /// "Offline" compare against English strings.
        /// </summary>
        private static readonly CultureInfo Culture = CultureInfo.GetCultureInfo("en-US");
        /// <summary>
        /// Shared across all tests of the collection; only its Directory and TableLine are used
        /// here.
        /// </summary>
        private readonly DeviceStandInFixture _device;

        public QueryJobTests(DeviceStandInFixture device)
        {
            _device = device;
        }

        /// <summary>
        /// Fails the test unless the query reports Success, then hands back the root element so
        /// callers can walk StatusCode, Supplies and the other children directly.
        /// </summary>
        private static async Task<XElement> QueryXmlAsync(IQueryServiceEx service, QueryParam param)
        {
            var result = await service.QueryDeviceInformationXmlAsync(param);
            Assert.Equal(QueryState.Success, result.Result);
            return XDocument.Parse(result.Value).Root;
        }

        /// <summary>
        /// Unwraps the created service only after asserting Success, so a failed creation stops the
        /// test here rather than with a null reference later.
        /// </summary>
        private static async Task<IQueryServiceEx> CreateServiceAsync()
        {
            var created = await QueryServiceEx.CreateServiceAsync("127.0.0.1", Culture);
            Assert.Equal(QueryState.Success, created.Result);
            return created.Value;
        }

        [Fact]
        public async Task Status_GivesCodeMessageTypeSuppliesAndLock()
        {
            using (var service = await CreateServiceAsync())
            {
                var status = await QueryXmlAsync(service, QueryParam.GetStatus);
                Assert.Equal("30016", status.Element("StatusCode").Value);
                Assert.Equal("Supplies low", status.Element("StatusMessage").Value);
                Assert.Equal("Warning", status.Element("StatusType").Element("String").Value);
                // Each supply becomes "type:current:status"; the null-conditional leaves the
                // status part empty for supplies that have no SupplyStatusType element.
                var supplies = status.Element("Supplies").Elements("SupplyStatus")
                    .Select(s => s.Element("SupplyType").Element("ID").Value + ":" + s.Element("CurrentNum").Value + ":" + s.Element("SupplyStatusType")?.Element("ID").Value)
                    .ToList();
                // The last two entries (types 201 and 202) end in a colon because they carry no
                // status type, while the four toner entries do.
                Assert.Equal(new[] { "1:80:Ready", "2:15:NearEmpty", "3:60:Ready", "4:0:Empty", "201:100:", "202:40:" }, supplies);
                Assert.Equal("ON", status.Element("SecureFunctionLock").Element("State").Value);
            }
        }

        [Fact]
        public void OfflineStatus_GivesOfflineCodeAndMessage()
        {
            var offline = XDocument.Parse(QueryServiceEx.GetOfflineStatusXml(Culture)).Root;
            Assert.Equal("90001", offline.Element("StatusCode").Value);
            Assert.Equal("Offline", offline.Element("StatusMessage").Value);
        }

        [Fact]
        public async Task Firmware_ThroughSimpleQueryService()
        {
            using (var service = SimpleQueryService.CreateService("127.0.0.1"))
            {
                var firmware = await service.QueryFirmwareInformation();
                Assert.Equal("Stand-in MFP-L2000", firmware.ModelName);
                Assert.Equal("E00000001", firmware.SerialNumber);
                Assert.Equal(new[] { "MAIN=Z2412130", "SUB1=1.05" }, firmware.FirmVersions.Select(f => f.FirmID + "=" + f.Version));
            }
        }

        [Fact]
        public async Task ScanCount_FaxMemory_AndLock_AsXml()
        {
            using (var service = await CreateServiceAsync())
            {
                var scan = (await QueryXmlAsync(service, QueryParam.GetScanCount)).Element("ScanCount");
                // The element names and expected counts are paired by position, so both arrays
                // must keep the same order.
                Assert.Equal(new[] { "1520", "830", "410" }, new[] { "ADF_simplex", "Flatbed", "ADF_duplex" }.Select(e => scan.Element(e).Value));

                var fax = await QueryXmlAsync(service, QueryParam.GetFaxMemoryInfo);
                Assert.Equal("Storage", fax.Element("ReceivedMode").Element("CurrentMode").Value);
                Assert.Equal(new[] { "5", "2", "300" }, new[] { "Current", "New", "Max" }.Select(e => fax.Element("FaxMemoryCount").Element(e).Value));

                var sfl = (await QueryXmlAsync(service, QueryParam.GetSecureFunctionLockInfo)).Element("SecureFunctionLock");
                Assert.Equal(new[] { "Scan", "FaxTx" }, sfl.Element("LockedFunctions").Elements("Function").Select(f => f.Value));
            }
        }

        [Fact]
        public async Task LifePageCount_ComesWithTheTonerSupplies()
        {
            // Uses the lower-level network device directly, because the life-page figures are read
            // from the typed supply object rather than from XML.
            using (var device = await NetworkDeviceCreater.CreateDeviceAsync(new ZenreNiaClientFactory(), BrIPAddress.Create("127.0.0.1"), Culture))
            {
                var black = (await device.QueryStatus()).Supplies.OfType<InkTonnerSupplyStatus>().First();
                Assert.Equal((1200, 3000), (black.IsoLifePageStatus.CurrentNum, black.IsoLifePageStatus.MaxNum));
                Assert.Equal((800, 3000), (black.CoverageLifePageStatus.CurrentNum, black.CoverageLifePageStatus.MaxNum));
            }
        }

        [Fact]
        public async Task Diagnosis_ReadsSuppliesAndFirmwareOverPjl()
        {
            using (var service = SimpleQueryService.CreateService("127.0.0.1"))
            {
                var diagnosis = await service.QueryDiagnosisInformation();
                Assert.Equal(("E00000001", "Z2412130"), (diagnosis.Serial, diagnosis.FirmVersion));
                // Only the DRUM entry is checked, so extra diagnosis entries do not break the
                // test.
                Assert.Contains(diagnosis.DataList, kv => kv.Key == "DRUM" && kv.Value == "72");
            }
        }

        [Fact]
        public async Task SdkStatus_GivesInkTonerLevels()
        {
            using (var sdk = await QuerySdkService.CreateQuerySdkServiceByIPAddressAsync("127.0.0.1"))
            {
                var status = await sdk.QueryStatusInformationAsync();
                Assert.Equal(30016, status.StatusCode);
                Assert.Equal(new[] { "Black Ready 80", "Cyan NearEmpty 15", "Magenta Ready 60", "Yellow Empty 0" },
                    status.InkTonerList.Select(i => $"{i.Color} {i.Status} {i.CurrentPercentage}"));
            }
        }

        [Fact]
        public async Task SetCurrentTime_WritesTheDeviceClock()
        {
            const string clockOid = "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.8.1.6.0";
            using (var service = SimpleQueryService.CreateService("127.0.0.1"))
            {
                Assert.True(await service.SetCurrentTime());
            }
            // The clock is read after the SET and only year, month and day are compared, so the
            // seconds between the two reads do not matter.
            var now = DateTime.Now;
            // Builds the expected hex bytes: the year is split into high and low byte, then month
            // and day, each as two hex digits; for example year 1000 is 0x03E8, giving "03 E8".
            var year = $"{now.Year >> 8:X2} {now.Year & 0xFF:X2} {now.Month:X2} {now.Day:X2}";
            Assert.Contains("hex:" + year, _device.TableLine(clockOid));
        }

        [Fact]
        public async Task SavedService_RestoresAndQueries()
        {
            QueryCapabilities saved;
            using (var service = await CreateServiceAsync())
            {
                // The capabilities are taken before the first service is disposed, so restoring
                // proves they hold all that is needed to rebuild a working service.
                saved = service.GetQueryCapabilities();
            }
            using (var restored = QueryServiceEx.RestoreService(saved))
            {
                Assert.Equal(saved.SupportParams, restored.SupportParams);
                Assert.Equal("30016", (await QueryXmlAsync(restored, QueryParam.GetStatus)).Element("StatusCode").Value);
            }
        }

        [Fact]
        public async Task SavedUsbScannerService_RestoresAndQueries()
        {
            var list = Path.Combine(_device.Directory, "usbdevices.txt");
            File.WriteAllText(list, $"0x04F9|0x0370|E00000001|Rendatix|Stand-in MFP-L2000|scan|||{NetworkCommunicationByPJL.Port}\n");
            // The list is handed to the library through a process-wide environment variable
            // pointing into the fixture's temp directory.
            Environment.SetEnvironmentVariable("USB_DEVICE_LIST", list);
            var created = await QueryServiceEx.CreateServiceForUsbScannerDeviceAsync(0x04F9, 0x0370, Culture);
            Assert.Equal(QueryState.Success, created.Result);
            QueryCapabilities saved;
            using (var service = created.Value)
            {
                saved = service.GetQueryCapabilities();
            }
            using (var restored = QueryServiceEx.RestoreService(saved))
            {
                Assert.Equal("30016", (await QueryXmlAsync(restored, QueryParam.GetStatus)).Element("StatusCode").Value);
            }
        }

        [Fact]
        public async Task FaxReceiveModeSupport_ReadsTheModeTable()
        {
            // Reads the older fax receive-mode table, whose two rows (modes 1 and 2) the fixture
            // appends to the device table.
            var modes = new RendatixOIDs.OID_FaxReceiveModeSupport();
            await new SnmpCommunication(new ZenreNiaClientFactory(), 1024).QueryMIBAsync(BrIPAddress.Create("127.0.0.1"), modes);
            Assert.Equal(new List<int> { 1, 2 }, modes.GetValue());
        }

        [Fact]
        public async Task FeedingTrays_QueriedTwice_GivesTheTraysOnce()
        {
            var snmp = new SnmpCommunication(new ZenreNiaClientFactory(), 1024);
            var trays = new RendatixOIDs.OID_PrintPaperFeedingTraysSupport();
            // The same OID object is queried twice; the assertion checks that the second query
            // does not add a duplicate of the single tray row appended by the fixture.
            await snmp.QueryMIBAsync(BrIPAddress.Create("127.0.0.1"), trays);
            await snmp.QueryMIBAsync(BrIPAddress.Create("127.0.0.1"), trays);
            Assert.Equal(new List<BrPaperFeedingTray> { BrPaperFeedingTray.Tray1 }, trays.GetValue());
        }
    }
}
