/*
 * Tests the update checker in two ways. UpdateCheckerTests call UpdateChecker against the server
 * of the shared UpdateServerFixture. XmlMappingTests check, without any network, the request XML
 * built by the extension methods and the response XML they parse. The collection definition makes
 * xUnit create one UpdateServerFixture for all classes marked [Collection("UpdateServer")], pass
 * it to their constructors and not run those classes in parallel. Both classes use a fixed TestOS,
 * so the OS version and locale in requests never vary. Expected URLs are built from the fixture's
 * BaseUrl, so they hold whatever address the server gets.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForFirmware;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace Norvirex.AppDevKit.UpdateCheck.Tests
{
    /// <summary>
    /// xUnit creates the fixture before the collection's first test and disposes it after the last
    /// one.
    /// </summary>
    [CollectionDefinition("UpdateServer")]
    public class UpdateServerCollection : ICollectionFixture<UpdateServerFixture> { }

    [Collection("UpdateServer")]
    public class UpdateCheckerTests
    {
        private readonly UpdateServerFixture server;

        /// <summary>
        /// xUnit passes the single shared fixture instance here.
        /// </summary>
        public UpdateCheckerTests(UpdateServerFixture server)
        {
            this.server = server;
        }

        private class TestOS : IOSEnviroment
        {
            public string OSVersion => "W10_0_x64";
            public string Locale => "ENU";
        }

        [Fact]
        public async Task AppUpdateFile_OldVersionGetsUrlAndDownload_CurrentVersionGetsNone()
        {
            // All three tests construct the checker with null and still expect answers from the
            // fixture's server.
            var checker = new UpdateChecker(null);

            var old = await checker.CheckUpdatesForUpdateFileAsnyc(new ApplicationsInformation("IPSWV2", "NotUsed", "0409", new ApplicationVersion("IPSW", "1.0.0.0")), new TestOS());
            var info = old.UpdateCheckResults.Single().Value;
            Assert.Equal(UpdateCheckResultType.UpdateExists, info.Result);
            Assert.Equal("2.1.0.0", info.NewVersion);
            Assert.Equal(server.BaseUrl + "/files/IPSWSetup.bin", info.URL);
            // Following the returned URL must yield a non-empty byte array.
            Assert.NotEmpty(await checker.DownloadFileAsyncByByteArray(info.URL));

            // Asking again at exactly the offered version must report no update: equal is not
            // newer.
            var current = await checker.CheckUpdatesForUpdateFileAsnyc(new ApplicationsInformation("IPSWV2", "NotUsed", "0409", new ApplicationVersion("IPSW", "2.1.0.0")), new TestOS());
            Assert.Equal(UpdateCheckResultType.UpdateDoesnotExist, current.UpdateCheckResults.Single().Value.Result);
        }

        [Fact]
        public async Task UpdateTool_ReportsEachFirmwareOfTheModel()
        {
            // MAIN at "A" and SUB1 at "1.00" give one result per firmware.
            var firm = new FirmwareInformation("Stand-in MFP 1000", "0", "SN01", "0001", new[] { new FirmwareVersion("MAIN", "A"), new FirmwareVersion("SUB1", "1.00") });

            var result = await new UpdateChecker(null).CheckUpdatesForUpdateToolAsnyc(new[] { firm }, null, InspectMode.ForceCheck);

            var versions = result.FirmwareUpdateResultList.Single().UpdateCheckResults;
            // Through the update tool, MAIN reports Success with the tool's URL instead of
            // UpdateExists.
            Assert.Equal(UpdateCheckResultType.Success, versions.Single(v => v.Key.FirmID == "MAIN").Value.Result);
            Assert.Equal(server.BaseUrl + "/files/FirmUpdateTool.exe", versions.Single(v => v.Key.FirmID == "MAIN").Value.URL);
            Assert.Equal(UpdateCheckResultType.UpdateDoesnotExist, versions.Single(v => v.Key.FirmID == "SUB1").Value.Result);
        }

        [Fact]
        public async Task Firmware_PerFirmwareCheckForOdmModel()
        {
            var firm = new FirmwareInformation("NTF_Stand-in MFP 1000", "0", "SN01", "0001", new[] { new FirmwareVersion("MAIN", "A"), new FirmwareVersion("SUB1", "1.00") });

            // The same firmware list as the update-tool test, but checked per firmware and under a
            // different model name.
            var result = await new UpdateChecker(null).CheckUpdatesForFirmwareAsnyc(firm, mode: InspectMode.ForceCheck);

            // Results keep the order of the firmware list, so index 0 is MAIN and index 1 is SUB1.
            Assert.Equal(new[] { "MAIN", "SUB1" }, result.UpdateCheckResults.Select(r => r.Key.FirmID));
            Assert.Equal(UpdateCheckResultType.UpdateExists, result.UpdateCheckResults[0].Value.Result);
            Assert.Equal("B", result.UpdateCheckResults[0].Value.NewVersion);
            Assert.Equal(UpdateCheckResultType.UpdateDoesnotExist, result.UpdateCheckResults[1].Value.Result);
        }
    }

    public class XmlMappingTests
    {
        private class TestOS : IOSEnviroment
        {
            public string OSVersion => "W10_0_x64";
            public string Locale => "ENU";
        }

        [Fact]
        public void AppRequest_OneRequestPerVersion_WithModeAsNumberAndAllVersionsListed()
        {
            var app = new ApplicationsInformation("IPSWV2", "Name", "0409", new ApplicationVersion("A", "1.0"), new ApplicationVersion("B", "2.0"));

            // One request per ApplicationVersion, in order, so requests[1] belongs to B.
            var requests = app.ToRequestInfoForAppliUpdateFile(new TestOS(), InspectMode.Test).ToList();

            Assert.Equal(2, requests.Count);
            var xml = XElement.Parse(requests[1].Value.ToXMLString());
            Assert.Equal("RequestInfo", xml.Name.LocalName);
            Assert.Equal("B", (string)xml.Element("AppDownloaderSetting").Element("AppId"));
            // The mode is written as a number; Test gives "1" here, and On gives "1" in the
            // firmware request below.
            Assert.Equal("1", (string)xml.Element("AppDownloaderSetting").Element("InspectMode"));
            // The first constructor argument is written under SerialNo and the third under Spec.
            Assert.Equal("IPSWV2", (string)xml.Element("ModelInfo").Element("SerialNo"));
            Assert.Equal("0409", (string)xml.Element("ModelInfo").Element("Spec"));
            // Every request lists all versions, not only the one it asks about.
            Assert.Equal(new[] { "A", "B" }, xml.Element("ModelInfo").Elements("AppInfo").Select(a => (string)a.Element("Id")));
            Assert.Equal("1", (string)xml.Element("DriverCount"));
            Assert.Equal("2", (string)xml.Element("LogNo"));
            Assert.Equal("1", (string)xml.Element("NeedResponse"));
        }

        /// <summary>
        /// VersionCheck 0 maps to UpdateExists and 1 to DonotNeedToUpdate; a reply with no
        /// VersionCheck gives NoData.
        /// </summary>
        [Theory]
        [InlineData("<ResponseInfo><UpdateInfo><VersionCheck>0</VersionCheck><Path>u</Path></UpdateInfo></ResponseInfo>", VersionCheckResult.UpdateExists)]
        [InlineData("<ResponseInfo><UpdateInfo><VersionCheck>1</VersionCheck></UpdateInfo></ResponseInfo>", VersionCheckResult.DonotNeedToUpdate)]
        [InlineData("<ResponseInfo><UpdateInfo><AppId>A</AppId></UpdateInfo></ResponseInfo>", VersionCheckResult.NoData)]
        public void AppResponse_VersionCheck(string xml, VersionCheckResult expected)
        {
            Assert.Equal(expected, xml.ToResponseInfoForAppliUpdateFile().UpdateInfo.VersionCheck);
        }

        [Fact]
        public void Response_NotXml_GivesNull()
        {
            // Non-XML text and a document with an unexpected root both give null instead of an
            // exception.
            Assert.Null("not xml".ToResponseInfoForAppliUpdateFile());
            Assert.Null("<html/>".ToResponseInfoForFirmware());
        }

        [Fact]
        public void FirmwareRequest_UpperCaseElements_OneIdPerRequest()
        {
            var firm = new FirmwareInformation("MFC", "0", "SN01", "0001", new[] { new FirmwareVersion("MAIN", "A"), new FirmwareVersion("SUB1", "1.00") });

            var requests = firm.ToRequestInfoForFirmware(new TestOS(), null, InspectMode.On).ToList();

            // requests[1] belongs to SUB1; this format uses upper-case element names throughout.
            var xml = XElement.Parse(requests[1].Value.ToXMLString());
            Assert.Equal("REQUESTINFO", xml.Name.LocalName);
            Assert.Equal("SUB1", (string)xml.Element("FIRMUPDATETOOLINFO").Element("FIRMCATEGORY"));
            Assert.Equal("WIN_NATIVE", (string)xml.Element("FIRMUPDATETOOLINFO").Element("OS"));
            Assert.Equal("1", (string)xml.Element("FIRMUPDATETOOLINFO").Element("INSPECTMODE"));
            var model = xml.Element("FIRMUPDATEINFO").Element("MODELINFO");
            Assert.Equal("MFC", (string)model.Element("NAME"));
            Assert.Equal("SN01", (string)model.Element("SELIALNO"));
            // As in the application request, each request lists every firmware of the model.
            Assert.Equal(new[] { "MAIN", "SUB1" }, model.Element("FIRMINFO").Elements("FIRM").Select(f => (string)f.Element("ID")));
        }

        [Fact]
        public void UpdateToolRequest_FirmwareThenApplications_NumberedAndTargeted()
        {
            // Firmware and application lists are numbered separately before being merged into one
            // request.
            var firms = new[] { new FirmwareInformation("MFC", "0", "SN01", "0001", new[] { new FirmwareVersion("MAIN", "1.00") }) }.ToFirmwareInformationWithOrderNumber().ToList();
            var apps = new[] { new ApplicationsInformation("ID", "APP", "ENU", new ApplicationVersion("X", "3.0")) }.ToApplicationInformationWithOrderNumber().ToList();

            var xml = XElement.Parse(new RequestInfoForUpdateToolCreater().CreateRequestInfo(firms, apps, new TestOS()).ToXMLString());

            Assert.Equal("W10_0_x64", (string)xml.Element("FirmupdateToolSetting").Element("OsInfo").Element("Version"));
            Assert.Equal("ENU", (string)xml.Element("FirmupdateToolSetting").Element("OsInfo").Element("Locale"));
            var models = xml.Elements("ModelInfo").ToList();
            // With one entry each, the firmware model gets order number 0 and target 0, and the
            // application gets order number 100 and target 1.
            Assert.Equal(new[] { "0", "100" }, models.Select(m => (string)m.Element("OrderNumber")));
            Assert.Equal(new[] { "0", "1" }, models.Select(m => (string)m.Element("Target")));
            // The application's version id is written under FirmInfo/Id, the same element firmware
            // uses.
            Assert.Equal("X", (string)models[1].Element("FirmInfo").Element("Id"));
        }

        [Fact]
        public void UpdateToolResponse_MatchedByOrderNumberThenId()
        {
            // Numbering gives A order number 0 and B order number 1, which the response below
            // refers to.
            var firms = new[]
            {
                new FirmwareInformation("A", "0", "S", "0", new[] { new FirmwareVersion("MAIN", "1") }),
                new FirmwareInformation("B", "0", "S", "0", new[] { new FirmwareVersion("MAIN", "1"), new FirmwareVersion("SUB", "1") }),
            }.ToFirmwareInformationWithOrderNumber().ToList();
            // The response names only model 1 and only its SUB firmware.
            var response = @"<ResponseInfo><ModelInfo><OrderNumber>1</OrderNumber>
                <FirmInfo><Id>SUB</Id><NewVersion>2</NewVersion><FirmupdateTool><Jump>http://x/tool</Jump></FirmupdateTool></FirmInfo>
              </ModelInfo></ResponseInfo>".ToResponseInfo();

            var result = firms.ToUpdateInformation(response).ToList();

            // Model 0 does not appear in the response, so it gets no results at all.
            Assert.Empty(result[0].UpdateCheckResults);
            // MAIN of model 1 is absent from the response and counts as no update, while SUB gets
            // UpdateExists with the Jump address as its URL.
            Assert.Equal(UpdateCheckResultType.UpdateDoesnotExist, result[1].UpdateCheckResults[0].Value.Result);
            Assert.Equal(UpdateCheckResultType.UpdateExists, result[1].UpdateCheckResults[1].Value.Result);
            Assert.Equal("http://x/tool", result[1].UpdateCheckResults[1].Value.URL);
        }
    }
}
