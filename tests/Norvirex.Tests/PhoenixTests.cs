/*
 * Runs the Phoenix web API client and the MIB-over-HTTP helper against a device started by StandIn
 * with its HTTP port on and its other ports off. Two further tests run against a one-shot
 * HttpListener that serves a chosen capability schema. Each StandIn test builds its client through
 * Connect, which makes a Serio config and switches secure connections off. It then checks the
 * device's replies and its request log. Tests that open a session call shutdown in finally, so the
 * session delete can be found in the log afterwards.
 */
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
    /// The device web API client ("Phoenix") and MIB over HTTP, against the device stand-in (its web API on a free port).
    /// </summary>
    public class PhoenixTests
    {
        /// <summary>
        /// The HTTP port is given as 0 and every other port is off, so the tests reach the device
        /// only through device.Node over HTTP.
        /// </summary>
        private const string WebOnly = "--snmp-port off --raw-port off --lpr-port off --scan-port off --http-port 0";

        /// <summary>
        /// Builds the client for the device's node as user admin with the given password; the login
        /// test passes "wrong" to get a refused request.
        /// </summary>
        private static BrPhoenixControlImpl Connect(StandIn device, string password = "access")
        {
            var config = new BrSerioControlImpl.Config().setNodeName(device.Node).setUA("test").setUsername("admin").setPassword(password);
            var phoenix = (BrPhoenixControlImpl)Current.CreatePhoenixControl(config);
            // setSecureConnection is a static call made after the client exists, so the
            // plain-connection switch is class-wide rather than tied to this one client.
            BrSerioControlImpl.setSecureConnection(false);
            return phoenix;
        }

        [Fact]
        public async Task CapabilitiesFaxInboxAndAddressBook_GoThroughTheWebApi()
        {
            using (var device = StandIn.Start(WebOnly))
            {
                BrPhoenixControlImpl phoenix = Connect(device);
                try
                {
                    // The first session on a fresh device gets id 1, which the logged URLs checked
                    // below depend on.
                    Assert.Equal(1, await phoenix.CreateSession());

                    IBrCapabilities caps = await phoenix.getMfpCapabilities();
                    Assert.Equal(30, caps.getFax().getReceivedFaxMaxCount(-1));
                    BrCopyCapability copy = await phoenix.GetCopyCapability();
                    Assert.Equal(BrColorMode.Color, copy.ColorModeCapability.DefaultValue);
                    Assert.Equal(new List<BrColorMode> { BrColorMode.Mono, BrColorMode.Color }, copy.ColorModeCapability.Items);
                    Assert.Equal(99, copy.NumCopiesCapability.Items.Max);
                    Assert.Equal(100, copy.EnlargeReduceCapability.RatioCapability.DefaultValue);

                    // fax inbox: list, one image to a file, read flag back to the device
                    BrFaxFeed feed = await phoenix.ExecuteGetFaxFeed();
                    // The feed lists two entries in order; entry 0, img11, is used for the image
                    // download and the read flag.
                    Assert.Equal(new[] { "img11", "img12" }, feed.faxEntryList.Select(e => e.imageId));
                    var image = new MemoryStream();
                    await phoenix.ExecuteGetFaxImage(image, feed.faxEntryList[0]);
                    // The downloaded image must match, byte for byte, the TIFF file the device
                    // serves from the repository's stubs folder.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(StandIn.RepoRoot(), "stubs", "DeviceStandIn", "http", "fax-image.tif")), image.ToArray());
                    Assert.Equal(BrFaxIsRead.Unread, feed.faxEntryList[0].getRead());
                    // Only the local entry is changed; ExecuteUpdateFaxFeed sends the feed back,
                    // and the fresh fetch shows the device stored the flag without reordering
                    // entries.
                    feed.faxEntryList[0].setRead(BrFaxIsRead.Read);
                    await phoenix.ExecuteUpdateFaxFeed(feed);
                    BrFaxFeed again = await phoenix.ExecuteGetFaxFeed();
                    Assert.Equal(BrFaxIsRead.Read, again.faxEntryList[0].getRead());
                    Assert.Equal("img11", again.faxEntryList[0].imageId);

                    // address book: add, read back, update, delete
                    var entry = new BrVcard(BrPhoneBookType.Speed).setName("Alice").setTel(new List<BrTel> { new BrTel(1, "0312345678") });
                    var vcards = new BrVcards { vcard = new List<BrVcard> { entry } }.setPhoneBookType(BrPhoneBookType.Speed);
                    BrResponses added = await phoenix.ExecuteAddPhoneBook(vcards);
                    Assert.True(added.isSuccess());
                    // The add writes the device's new id into the local entry object itself, so
                    // the object that was sent already holds 1.
                    Assert.Equal(1, entry.getId());

                    BrVcards book = await phoenix.ExecuteGetPhoneBook(BrPhoneBookType.Speed);
                    // The speed book must hold exactly the one entry just added.
                    BrVcard read = Assert.Single(book.getVcard());
                    Assert.Equal("Alice", read.getName(null));
                    Assert.Equal("0312345678", read.getTel()[0].getNumber(null));
                    Assert.Equal(1, read.getId());

                    read.setName("Alice B");
                    // The book read back carries id 1 in its entry, so the update replaces that
                    // entry instead of adding a new one.
                    Assert.True((await phoenix.ExecuteUpdatePhoneBook(book)).isSuccess());
                    Assert.Equal("Alice B", (await phoenix.ExecuteGetPhoneBook(BrPhoneBookType.Speed)).getVcard()[0].getName(null));

                    Assert.True((await phoenix.ExecuteDeletePhoneBook(book)).isSuccess());
                    // An empty book can come back with a null list, hence the fallback to an empty
                    // list before the check.
                    Assert.Empty((await phoenix.ExecuteGetPhoneBook(BrPhoneBookType.Speed)).getVcard() ?? new List<BrVcard>());
                    // deleting it again is refused by the device
                    Assert.False((await phoenix.ExecuteDeletePhoneBook(book)).isSuccess());

                    // The add was sent as a POST in session 1, with speed type, standard name and
                    // strict mode in the query.
                    Assert.True(device.Logged("HTTP POST /phoenix/address_book/dials?session_id=1&type=speed&name=standard&mode=strict"));
                }
                finally
                {
                    // shutdown runs in finally, so the session is closed even when an assertion
                    // above fails.
                    await phoenix.shutdown();
                }
                // Checked after shutdown: the device logged the delete for session 1.
                Assert.True(device.Logged("HTTP POST /serio_smp/session/delete?session_id=1"));
            }
        }

        [Fact]
        public async Task Login_AnswersTheDigestChallengeWithTheConfiguredPassword()
        {
            // The device demands a digest login of admin with password access on its HTTP port.
            using (var device = StandIn.Start(WebOnly + " --http-login admin:access"))
            {
                IBrCapabilities caps = await Connect(device).getMfpCapabilities();
                Assert.Equal(30, caps.getFax().getReceivedFaxMaxCount(-1));
                // The first capabilities request was refused with 401 and then answered with the
                // configured password, so the call above still succeeded.
                Assert.True(device.Logged("HTTP GET /phoenix/capabilities -> 401"));

                // A new client with password "wrong" can't meet the challenge; the failure
                // surfaces as BrPhoenixIOException whose message holds the status 401.
                var refused = await Assert.ThrowsAsync<BrPhoenixIOException>(() => Connect(device, "wrong").getMfpCapabilities());
                Assert.Contains("401", refused.Message);
            }
        }

        [Fact]
        public async Task DeviceCapabilities_ReadTwice_GiveTheSameTypes()
        {
            using (var device = StandIn.Start(WebOnly))
            {
                BrPhoenixControlImpl phoenix = Connect(device);
                // Both rounds use one client and must give the same result, so nothing from the
                // first parse may carry over into the second.
                foreach (int call in new[] { 1, 2 })
                {
                    System.Collections.ArrayList caps = await phoenix.getDeviceCapabilities();
                    // Item 0 maps each type name to its list of value entries, each one a
                    // dictionary with a "value" key.
                    var types = (Dictionary<string, List<Dictionary<string, string>>>)caps[0];
                    // The keys are sorted so the check does not depend on dictionary order.
                    Assert.Equal(new[] { "ColorMode", "NumCopies", "Ratio" }, types.Keys.OrderBy(k => k));
                    Assert.Equal(new[] { "Mono", "Color" }, types["ColorMode"].Select(n => n["value"]));
                    Assert.Equal(new[] { "1", "99" }, types["NumCopies"].Select(n => n["value"]));
                    Assert.Equal(new[] { "25", "400" }, types["Ratio"].Select(n => n["value"]));
                    // Item 2 maps a combination name to the type names it groups; here E1 groups
                    // NumCopies alone.
                    var combinations = (Dictionary<string, List<string>>)caps[2];
                    Assert.Equal(new[] { "NumCopies" }, combinations["E1"]);
                }
            }
        }

        /// <summary>Answers the device capability request once with the given schema (the stand-in has one fixed answer).</summary>
        private static async Task<System.Collections.ArrayList> DeviceCapabilities(string schema)
        {
            // Binding to port 0 makes the system pick a free loopback port; the listener is
            // stopped at once so HttpListener can take that port.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string node = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var http = new HttpListener())
            {
                http.Prefixes.Add("http://" + node + "/");
                http.Start();
                // A single request is answered, with the schema wrapped in a Capability element
                // whose xs prefix is bound to the XML Schema namespace; a second request would get
                // no reply.
                http.GetContextAsync().ContinueWith(request =>
                {
                    byte[] body = System.Text.Encoding.UTF8.GetBytes("<Capability xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:schema>" + schema + "</xs:schema></Capability>");
                    request.Result.Response.ContentType = "text/xml";
                    request.Result.Response.OutputStream.Write(body, 0, body.Length);
                    request.Result.Response.Close();
                });
                // The client is built directly with false as its second argument and no login; it
                // is awaited inside the using block so the listener stays up until the reply has
                // been read.
                return await new BrPhoenixControlImpl(new BrSerioControlImpl.Config().setNodeName(node).setUA("test"), false).getDeviceCapabilities();
            }
        }

        [Fact]
        public async Task DeviceCapabilities_TypesAfterAnAnnotationAreRead()
        {
            // Each simpleType is followed by an annotation; both A and B must come back, in order,
            // so an annotation must not end the type list.
            var caps = await DeviceCapabilities("<xs:simpleType name=\"A\"/><xs:annotation/><xs:simpleType name=\"B\"/><xs:annotation/>");
            Assert.Equal(new[] { "A", "B" }, ((Dictionary<string, List<Dictionary<string, string>>>)caps[0]).Keys);
        }

        [Fact]
        public async Task DeviceCapabilities_ADuplicateTypeIsAnError()
        {
            // Two types named A make the parse fail with BrPhoenixIOException instead of one
            // silently replacing the other.
            await Assert.ThrowsAsync<BrPhoenixIOException>(() => DeviceCapabilities("<xs:simpleType name=\"A\"/><xs:simpleType name=\"A\"/><xs:annotation/>"));
        }

        [Fact]
        public async Task MibOverHttp_ReadsValuesAndReportsErrors()
        {
            using (var device = StandIn.Start(WebOnly))
            {
                BrPhoenixControlImpl phoenix = Connect(device);
                // Sets OID 1.3.6.1.2.1.1.6.0 to "Room 2" through the Phoenix client's JSON MIB
                // request.
                Assert.True(await phoenix.ExecuteSetMib("{\"mib\":[{\"oid\":\"1.3.6.1.2.1.1.6.0\",\"value\":\"Room 2\"}]}"));
                // Reads two OIDs in one call; the values come back in request order, so the second
                // is the string just set.
                var (values, status) = await MibViaHttpClient.GetMibsAsync(device.Node,
                    new[] { new BrMIB("1.3.6.1.2.1.1.5.0"), new BrMIB("1.3.6.1.2.1.1.6.0") });
                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal(new[] { "STANDIN01", "Room 2" }, values.Select(v => v.Item2));
                // The device's table file holds the written value as an OCTET STRING line, which
                // shows the set reached the device.
                Assert.Contains("1.3.6.1.2.1.1.6.0 OCTET STRING \"Room 2\"", File.ReadAllLines(device.Table));
            }

            // nothing listens: no value, and the status says why
            var (mib, value, error) = await MibViaHttpClient.GetMibAsync("127.0.0.1:1", new BrMIB("1.3.6.1.2.1.1.5.0"));
            // With nothing on port 1 the value is null, the MIB keeps the requested OID in
            // Original, and the error comes back as InternalServerError instead of an exception.
            Assert.Null(value);
            Assert.Equal("1.3.6.1.2.1.1.5.0", mib.Original);
            Assert.Equal(HttpStatusCode.InternalServerError, error);
        }

        [Fact]
        public async Task MibOverHttp_LeavesOtherConnectionsCertificateCheck()
        {
            // Nothing listens, so the call fails, but it still runs the request code that sets up
            // the connection.
            await MibViaHttpClient.GetMibAsync("127.0.0.1:1", new BrMIB("1.3.6.1.2.1.1.5.0"));
            // no callback for the whole program: other HTTPS connections keep the default check
            Assert.Null(ServicePointManager.ServerCertificateValidationCallback);
        }

        [Fact]
        public void GroupMembers_WithTheSameContactId_AreOneKey()
        {
            // Two members with the same baContactId count as equal in a HashSet, so the set keeps
            // one.
            var members = new HashSet<BrBaMember> { new BrBaMember { baContactId = "speed.standard.5.2" }, new BrBaMember { baContactId = "speed.standard.5.2" } };
            Assert.Single(members);
        }
    }
}
