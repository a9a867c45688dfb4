using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Norvirex.Common.DeviceControl;
using Norvirex.DataControl;
using Norvirex.Environment;
using Xunit;

namespace Norvirex.Tests
{
    /// <summary>
    /// The device web API client ("Phoenix") and MIB over HTTP, against FakeHttpDevice.
    /// </summary>
    public class PhoenixTests
    {
        private const string Capabilities =
            "<bdi:MfpCapabilities xmlns:bdi='http://schemas.rendatix.info/mfc/controller/phx/2013/04/deviceinfoschemakeywords' " +
            "xmlns:psf='http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework' " +
            "xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xs='http://www.w3.org/2001/XMLSchema'>" +
            "<bdi:General><bdi:Fax><psf:Property name='bdi:ReceivedFaxMaxCount'><psf:Value xsi:type='xs:integer'>30</psf:Value>" +
            "</psf:Property></bdi:Fax></bdi:General></bdi:MfpCapabilities>";

        private const string Feed =
            "<feed xmlns='http://www.w3.org/2005/Atom' xmlns:bf='http://schemas.rendatix.info/mfc/controller/phx/2013/04/faxschemakeywords'>" +
            "<id>rx</id><updated>2026-12-13T10:00:00Z</updated>" +
            "<entry><id>11</id><title>0312345678</title><updated>2026-12-13T09:00:00Z</updated><bf:imageId>img11</bf:imageId>" +
            "<bf:totalPages>2</bf:totalPages><bf:isRead>bf:unread</bf:isRead></entry>" +
            "<entry><id>12</id><title>anonymous</title><updated>2026-12-13T09:30:00Z</updated><bf:imageId>img12</bf:imageId>" +
            "<bf:totalPages>1</bf:totalPages><bf:isRead>bf:read</bf:isRead></entry></feed>";

        private const string CopyXml =
            "<Capability xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:schema>" +
            "<xs:element name='ColorMode' type='ColorMode' default='Color'/><xs:simpleType name='ColorMode'><xs:restriction " +
            "base='xs:string'><xs:enumeration value='Mono'/><xs:enumeration value='Color'/></xs:restriction></xs:simpleType>" +
            "<xs:element name='NumCopies' type='NumCopies' default='1'/><xs:simpleType name='NumCopies'><xs:restriction " +
            "base='xs:int'><xs:minInclusive value='1'/><xs:maxInclusive value='99'/></xs:restriction></xs:simpleType>" +
            "<xs:element name='Ratio' type='Ratio' default='100'/><xs:simpleType name='Ratio'><xs:restriction base='xs:int'>" +
            "<xs:minInclusive value='25'/><xs:maxInclusive value='400'/></xs:restriction></xs:simpleType>" +
            "<xs:element name='FitToPage' type='xs:boolean' default='false'/></xs:schema><ValidationGroup name='IoCopy'/></Capability>";

        private static BrPhoenixControlImpl Connect(FakeHttpDevice device, string password = "access")
        {
            var config = new BrSerioControlImpl.Config().setNodeName(device.Node).setUA("test").setUsername("admin").setPassword(password);
            var phoenix = (BrPhoenixControlImpl)Current.CreatePhoenixControl(config);
            BrSerioControlImpl.setSecureConnection(false);
            return phoenix;
        }

        [Fact]
        public async Task CapabilitiesFaxInboxAndAddressBook_GoThroughTheWebApi()
        {
            using (var device = new FakeHttpDevice { Capabilities = Capabilities, FaxFeed = Feed, CopyCapabilities = CopyXml })
            {
                BrPhoenixControlImpl phoenix = Connect(device);
                try
                {
                    Assert.Equal(5, await phoenix.CreateSession());

                    IBrCapabilities caps = await phoenix.getMfpCapabilities();
                    Assert.Equal(30, caps.getFax().getReceivedFaxMaxCount(-1));
                    BrCopyCapability copy = await phoenix.GetCopyCapability();
                    Assert.Equal(BrColorMode.Color, copy.ColorModeCapability.DefaultValue);
                    Assert.Equal(new List<BrColorMode> { BrColorMode.Mono, BrColorMode.Color }, copy.ColorModeCapability.Items);
                    Assert.Equal(99, copy.NumCopiesCapability.Items.Max);
                    Assert.Equal(100, copy.EnlargeReduceCapability.RatioCapability.DefaultValue);

                    // fax inbox: list, one image to a file, read flag back to the device
                    BrFaxFeed feed = await phoenix.ExecuteGetFaxFeed();
                    Assert.Equal(new[] { "img11", "img12" }, feed.faxEntryList.Select(e => e.imageId));
                    var image = new MemoryStream();
                    await phoenix.ExecuteGetFaxImage(image, feed.faxEntryList[0]);
                    Assert.StartsWith("FAXIMAGE img11", System.Text.Encoding.ASCII.GetString(image.ToArray()));
                    Assert.Equal(BrFaxIsRead.Unread, feed.faxEntryList[0].getRead());
                    feed.faxEntryList[0].setRead(BrFaxIsRead.Read);
                    await phoenix.ExecuteUpdateFaxFeed(feed);
                    Assert.DoesNotContain("bf:unread", device.FaxFeed);
                    Assert.Contains("img11", device.FaxFeed);

                    // address book: add, read back, update, delete
                    var entry = new BrVcard(BrPhoneBookType.Speed).setName("Alice").setTel(new List<BrTel> { new BrTel(1, "0312345678") });
                    var vcards = new BrVcards { vcard = new List<BrVcard> { entry } }.setPhoneBookType(BrPhoneBookType.Speed);
                    BrResponses added = await phoenix.ExecuteAddPhoneBook(vcards);
                    Assert.True(added.isSuccess());
                    Assert.Equal(1, entry.getId());

                    BrVcards book = await phoenix.ExecuteGetPhoneBook(BrPhoneBookType.Speed);
                    BrVcard read = Assert.Single(book.getVcard());
                    Assert.Equal("Alice", read.getName(null));
                    Assert.Equal("0312345678", read.getTel()[0].getNumber(null));
                    Assert.Equal(1, read.getId());

                    read.setName("Alice B");
                    Assert.True((await phoenix.ExecuteUpdatePhoneBook(book)).isSuccess());
                    Assert.Equal("Alice B", (await phoenix.ExecuteGetPhoneBook(BrPhoneBookType.Speed)).getVcard()[0].getName(null));

                    Assert.True((await phoenix.ExecuteDeletePhoneBook(book)).isSuccess());
                    Assert.Empty((await phoenix.ExecuteGetPhoneBook(BrPhoneBookType.Speed)).getVcard() ?? new List<BrVcard>());
                    // deleting it again is refused by the device
                    Assert.False((await phoenix.ExecuteDeletePhoneBook(book)).isSuccess());

                    Assert.Contains(device.Requests, r => r.StartsWith("POST /phoenix/address_book/dials?session_id=5") && r.Contains("mode=strict"));
                }
                finally
                {
                    await phoenix.shutdown();
                }
                Assert.Contains("POST /serio_smp/session/delete?session_id=5", device.Requests);
            }
        }

        private const string CopyCapabilities =
            "<Capability><xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>" +
            "<xs:element name='ColorType' type='ColorType' default='Color'/>" +
            "<xs:simpleType name='ColorType'><xs:restriction base='xs:string'><xs:enumeration value='Color'/>" +
            "<xs:enumeration value='Mono'/></xs:restriction></xs:simpleType>" +
            "<xs:simpleType name='NumCopies'><xs:restriction base='xs:int'><xs:minInclusive value='1'/>" +
            "<xs:maxInclusive value='99'/></xs:restriction></xs:simpleType><xs:annotation/></xs:schema>" +
            "<Enumerations><Enumeration name='E1'><Property name='NumCopies'/></Enumeration></Enumerations></Capability>";

        [Fact]
        public async Task Login_AnswersTheDigestChallengeWithTheConfiguredPassword()
        {
            using (var device = new FakeHttpDevice { Capabilities = Capabilities, DigestUser = "admin", DigestPassword = "access" })
            {
                IBrCapabilities caps = await Connect(device).getMfpCapabilities();
                Assert.Equal(30, caps.getFax().getReceivedFaxMaxCount(-1));
                Assert.Equal(1, device.Unauthorized);

                var refused = await Assert.ThrowsAsync<BrPhoenixIOException>(() => Connect(device, "wrong").getMfpCapabilities());
                Assert.Contains("401", refused.Message);
            }
        }

        [Fact]
        public async Task DeviceCapabilities_ReadTwice_GiveTheSameTypes()
        {
            using (var device = new FakeHttpDevice { CopyCapabilities = CopyCapabilities })
            {
                BrPhoenixControlImpl phoenix = Connect(device);
                foreach (int call in new[] { 1, 2 })
                {
                    System.Collections.ArrayList caps = await phoenix.getDeviceCapabilities();
                    var types = (Dictionary<string, List<Dictionary<string, string>>>)caps[0];
                    Assert.Equal(new[] { "ColorType", "NumCopies" }, types.Keys.OrderBy(k => k));
                    Assert.Equal(new[] { "Color", "Mono" }, types["ColorType"].Select(n => n["value"]));
                    Assert.Equal(new[] { "1", "99" }, types["NumCopies"].Select(n => n["value"]));
                    var combinations = (Dictionary<string, List<string>>)caps[2];
                    Assert.Equal(new[] { "NumCopies" }, combinations["E1"]);
                }
            }
        }

        [Fact]
        public async Task MibOverHttp_ReadsValuesAndReportsErrors()
        {
            using (var device = new FakeHttpDevice())
            {
                device.Mibs["1.3.6.1.2.1.1.5.0"] = "STANDIN01";
                BrPhoenixControlImpl phoenix = Connect(device);
                Assert.True(await phoenix.ExecuteSetMib("{\"mib\":[{\"oid\":\"1.3.6.1.2.1.1.6.0\",\"value\":\"Room 1\"}]}"));
                var (values, status) = await MibViaHttpClient.GetMibsAsync(device.Node,
                    new[] { new BrMIB("1.3.6.1.2.1.1.5.0"), new BrMIB("1.3.6.1.2.1.1.6.0") });
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal(new[] { "STANDIN01", "Room 1" }, values.Select(v => v.Item2));
                // a POST read as GET (X-HTTP-Method-Override)
                Assert.Contains("GET /phoenix/device_info?src=template", device.Requests);
            }

            // nothing listens: no value, and the status says why
            var (mib, value, error) = await MibViaHttpClient.GetMibAsync("127.0.0.1:1", new BrMIB("1.3.6.1.2.1.1.5.0"));
            Assert.Null(value);
            Assert.Equal("1.3.6.1.2.1.1.5.0", mib.Original);
            Assert.Equal(HttpStatusCode.InternalServerError, error);
        }
    }
}
