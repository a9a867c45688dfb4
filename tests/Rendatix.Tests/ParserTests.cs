/*
 * Unit tests of the PJL and maintenance reply parsers. Each test feeds a literal reply string or
 * byte block and checks the parsed fields, and some check that malformed replies throw
 * CommandResponceParseException. BlackAndCyan is the supply order that BrInfoMaintenanceParser
 * maps byte records onto, shared by the maintenance tests. The V3 status test runs a whole query
 * against DeviceWithoutMaintenance, an in-process ICommunicationByPJL with fixed replies. The
 * clock test swaps CurrentCulture and restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.ModelInfo;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status.BrDevStatusParser;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status.UStatus;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Xunit;

namespace Rendatix.Tests
{
    /// <summary>
    /// The reply parsers the status, supply and capability queries rest on.
    /// </summary>
    public class ParserTests
    {
        [Fact]
        public void UStatus_ReadsCodeDisplayOnline_AndRejectsAReplyWithoutCode()
        {
            // Fields come as CRLF-separated KEY=VALUE lines after the header. DISPLAY loses its
            // quotes, and ONLINE=FALSE gives IsOnline false.
            var status = new UStatusParser().Parse("@PJL USTATUS DEVICE\r\nCODE=10001\r\nDISPLAY=\"READY\"\r\nONLINE=FALSE\r\n");
            Assert.Equal(10001, status.StatusCode);
            Assert.Equal("READY", status.Display);
            Assert.False(status.IsOnline);
            // Without CODE the parser throws rather than returning a default code.
            Assert.Throws<CommandResponceParseException>(() => new UStatusParser().Parse("@PJL USTATUS DEVICE\r\nDISPLAY=\"READY\"\r\n"));
        }

        [Theory]
        [InlineData("CODE=40000\r\nTYPE=5\r\nDISPLAY=\"Paper jam\"", 40000, StatusType.Error, "Paper jam")]
        [InlineData("CODE=10001\r\nTYPE=4", 10001, StatusType.UntestableValue, "")]
        public void BrDevStatus_ReadsCodeTypeAndMessage(string reply, int code, StatusType type, string message)
        {
            var status = new BrDevStatusParser().Parse("@PJL INFO BRDEVSTATUS\r\n" + reply, null);
            Assert.Equal(code, status.StatusCode);
            Assert.Equal(type, status.StatusType);
            Assert.Equal(message, status.StatusMessage);
        }

        [Fact]
        public void ModelInfo_ReadsTypeSupplyFlagAndOrder_AndRejectsUnknownType()
        {
            var model = new ModelInfomationParser().Parse("@PJL INFO BRMODELINFO\r\nDEVICETYPE=InkPrinter\r\nSUPPLY=TRUE\r\nSUPPLYORDER=Black,Yellow,Gold\r\n");
            Assert.Equal(DeviceType.InkPrinter, model.DeviceType);
            Assert.True(model.IsDisplaySupplies);
            // "Gold" is no known colour and becomes Unknown in its place, so the list keeps the
            // reply's length and order.
            Assert.Equal(new List<SuppliesDetailedType> { SuppliesDetailedType.BlackInkToner, SuppliesDetailedType.YellowInkToner, SuppliesDetailedType.Unknown }, model.OrderOfSupply);
            // A DEVICETYPE the parser doesn't know, here with no header line, throws.
            Assert.Throws<CommandResponceParseException>(() => new ModelInfomationParser().Parse("DEVICETYPE=Toaster"));
        }

        [Theory]
        [InlineData("TIMESYNC PAGECNTFUNC", new[] { DeviceFunctionCapability.TimeSync, DeviceFunctionCapability.LifePageCountFunction })]
        [InlineData("\"supplytype\",FAXMODE\r\n", new[] { DeviceFunctionCapability.SupplyMethodType })]
        [InlineData(null, new DeviceFunctionCapability[0])]
        public void FunctionCapabilities_KnownNamesOnly(string reply, DeviceFunctionCapability[] expected)
        {
            // Compared as lists, so order counts.
            Assert.Equal(expected.ToList(), new DeviceFunctionCapabilitiesParser().Parse(reply).ToList());
        }

        private static readonly List<SuppliesBaseInformation> BlackAndCyan = new List<SuppliesBaseInformation>
        {
            new SuppliesBaseInformation(SuppliesType.Ink_Toner, SuppliesDetailedType.BlackInkToner, SuppliesMethodType.Cartridge),
            new SuppliesBaseInformation(SuppliesType.Ink_Toner, SuppliesDetailedType.CyanInkToner, SuppliesMethodType.Cartridge),
        };

        // black 80 % ready, cyan 15 % near empty, black ISO life pages 1200 of 3000
        private static readonly byte[] Maintenance = { 129, 1, 1, 80, 49, 1, 1, 1, 130, 1, 1, 15, 50, 1, 1, 2, 176, 1, 2, 0x04, 0xB0, 184, 1, 2, 0x0B, 0xB8, 0xFF };
        // tray 2 at 40 %
        private static readonly byte[] Maintenance2 = { 2, 1, 1, 40, 0xFF };

        [Fact]
        public void Maintenance_GivesSuppliesInOrder_ThenPaperFromTheSecondReply()
        {
            // The true flag enables life-page records (the PJL test below passes false). The
            // second block adds the paper tray.
            var supplies = new BrInfoMaintenanceParser().Parse(BlackAndCyan, true, new List<byte[]> { Maintenance, Maintenance2 });
            var black = (InkTonnerSupplyStatus)supplies[0];
            var cyan = (InkTonnerSupplyStatus)supplies[1];
            // Levels are out of a maximum of 100.
            Assert.Equal((InkTonerColorType.Black, SuppliesStatusType.Ready, 80, 100), (black.Color, black.StatusType, black.CurrentNum, black.MaxNum));
            Assert.Equal((InkTonerColorType.Cyan, SuppliesStatusType.NearEmpty, 15), (cyan.Color, cyan.StatusType, cyan.CurrentNum));
            Assert.Equal((true, 1200, 3000), (black.IsoLifePageStatus.IsSupported, black.IsoLifePageStatus.CurrentNum, black.IsoLifePageStatus.MaxNum));
            // Only black has life pages in the block, so cyan's status reports unsupported.
            Assert.False(cyan.IsoLifePageStatus.IsSupported);
            // Single finds the one paper entry by its type, wherever it lies in the list.
            var paper = (PaperSupplyStatus)supplies.Single(s => s is PaperSupplyStatus);
            Assert.Equal((PaperTrayType.Tray2, 40), (paper.PaperTray, paper.CurrentNum));
        }

        [Fact]
        public void Maintenance_OlderLayout_ReadsMaximumThenRemaining()
        {
            // black only in the older block: maximum 100, remaining 30; state ready
            byte[] older = { 161, 1, 2, 100, 30, 49, 1, 1, 1, 0xFF };
            // Single also shows that the cyan slot of BlackAndCyan yields nothing when the block
            // has no cyan record.
            var black = (InkTonnerSupplyStatus)new BrInfoMaintenanceParser().Parse(BlackAndCyan, false, older).Single();
            Assert.Equal((100, 30), (black.MaxNum, black.CurrentNum));
        }

        [Fact]
        public void Maintenance_LifePagesOnlyWhenEnabled_AndPjlHexReply()
        {
            // Builds the PJL form of the same bytes as two-digit uppercase hex joined by commas
            // after DATA=, e.g. 129 becomes "81".
            var reply = "@PJL INFO BRMAINTENANCE\r\nDATA=" + string.Join(",", Maintenance.Select(b => b.ToString("X2"))) + "\r\n";
            // With false, life pages are off even though the bytes hold that record, while the
            // level is still read.
            var black = (InkTonnerSupplyStatus)new BrInfoMaintenanceParser().Parse(BlackAndCyan, false, reply)[0];
            Assert.Equal(80, black.CurrentNum);
            Assert.False(black.IsoLifePageStatus.IsSupported);
        }

        [Fact]
        public async Task StatusV3_WithSuppliesOff_AsksNoMaintenance()
        {
            // the device answers "?" to INFO BRMAINTENANCE, which is why supplies are off
            var status = await new StatusInformationPJLCommandV3(false, BlackAndCyan).QueryAsync(new DeviceWithoutMaintenance());
            // The code comes from the BRDEVSTATUS reply, and the supply list is empty.
            Assert.Equal((40000, 0), (status.StatusCode, status.Supplies.Count));
        }

        [Fact]
        public void DeviceClock_IsWrittenInGregorianYears_UnderAThaiCulture()
        {
            var saved = CultureInfo.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar by default, where 2024 is 2567, so
            // culture-bound formatting would give the wrong year.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                var text = new DateTimeOffsetParser().ParseToStringForPJL(new DateTimeOffset(2024, 1, 2, 3, 4, 5, TimeSpan.FromHours(9)));
                // The date and time digits are followed by the offset without a colon, so +09:00
                // gives "+0900".
                Assert.Equal("20240102030405+0900", text);
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }

        private class DeviceWithoutMaintenance : ICommunicationByPJL
        {
            public TimeSpan CommunicationTimeout => TimeSpan.FromSeconds(1);

            public Task<BrCommunicationReceiveResult> QueryAsync(PJLCommandBaseString pjl, CancellationToken? token = null)
            {
                // The reply is chosen by the expected response ID: BRDEVSTATUS gets a paper jam
                // status, and any other command gets "?".
                var reply = pjl.ResponcePJLCommanID.Contains("BRDEVSTATUS") ? "@PJL INFO BRDEVSTATUS\r\nCODE=40000\r\nTYPE=5\r\nDISPLAY=\"Paper jam\"\r\n" : "?\r\n";
                return Task.FromResult(new BrCommunicationReceiveResult(BrCommunicationResult.Success, reply, null));
            }

            public void Dispose()
            {
            }
        }
    }
}
