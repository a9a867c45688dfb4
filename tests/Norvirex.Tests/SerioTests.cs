/*
 * Tests the Serio session client against a device started by StandIn with its HTTP port on and its
 * other ports off. It also checks pieces the client uses: event XML, multipart replies and the
 * retrying BrHttpRequest. The device tests create the client through Current.CreateSerioClient and
 * turn secure connections off. They open a session, run jobs, close it in finally with shutdown,
 * and then read the device's request log. Events reach a Listener registered under both listener
 * interfaces, and its Received signal lets a test wait for the polling thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Norvirex.Connection.Network.DataControlHttp;
using Norvirex.DataControl;
using Norvirex.Environment;
using Xunit;

namespace Norvirex.Tests
{
    /// <summary>
    /// The device session API ("Serio"): remote copy with its events, scan-and-send to FTP.
    /// </summary>
    public class SerioTests
    {
        /// <summary>
        /// Collects every event of both kinds; Received is set once a BrJobStartedEvent arrives.
        /// </summary>
        private class Listener : IBrSerioEventListenerEx, IBrSerioEventListener
        {
            public readonly List<object> Events = new List<object>();
            public readonly ManualResetEventSlim Received = new ManualResetEventSlim();

            public void onSerioEvent(BrSerioEvent e)
            {
                // The list is locked because events come from the polling thread while the test
                // reads the list under the same lock.
                lock (Events) Events.Add(e);
            }

            public void onSerioEvent(BrSerioEventException e)
            {
                lock (Events) Events.Add(e);
                if (e is BrJobStartedEvent) Received.Set();
            }
        }

        [Fact]
        public void CopyScanDuplex_LongEdgeReadsBackAsSet()
        {
            var copy = new BrIoCopy();
            copy.setScanDocumentDuplex(BrDocumentDuplex.TwoSidedLongEdge);
            Assert.Equal(BrDocumentDuplex.TwoSidedLongEdge, copy.getScanDocumentDuplex());
        }

        [Fact]
        public async Task RemoteCopyAndScanToFtp_EventsReachTheListener()
        {
            using (var device = StandIn.Start("--snmp-port off --raw-port off --lpr-port off --scan-port off --http-port 0"))
            {
                var config = new BrSerioControlImpl.Config().setNodeName(device.Node).setUA("test");
                IBrSerioControl serio = Current.CreateSerioClient(config);
                BrSerioControlImpl.setSecureConnection(false);
                var listener = new Listener();
                serio.setOnSerioEventListener(listener);
                ((BrSerioControlImpl)serio).setOnSerioEventListenerEx(listener);
                try
                {
                    Assert.Equal(1, await serio.CreateSession());
                    int copy = await serio.ExecuteCopy(new BrIoCopy(), CancellationToken.None);
                    // The first job on a fresh device gets id 1.
                    Assert.Equal(1, copy);

                    // the polling thread fetches the job's events (every 2 s while a job runs)
                    Assert.True(listener.Received.Wait(15000), "no event");
                    lock (listener.Events)
                    {
                        Assert.Contains(listener.Events, e => e is BrSerioEvent);
                        Assert.Contains(listener.Events, e => e is BrJobReceivedEvent);
                    }

                    var ftp = new BrFtpParams();
                    ftp.setHost("127.0.0.1");
                    ftp.setStoreDir("scans");
                    ftp.setFileName("doc");
                    var send = new BrIoScanAndSend();
                    send.setTxProfiles(new BrTxProfiles { ftp = new BrFtp { ftpParams = ftp } });
                    // Scan-and-send is the second job on the device, so it gets id 2.
                    Assert.Equal(2, await serio.ExecuteScanAndSend(send));
                    // Waits for two job files, with none known beforehand; the last one by name
                    // holds the scan job's command.
                    string command = File.ReadAllText(device.WaitForNewJobs(new string[0], 2).OrderBy(f => f).Last());
                    Assert.Contains("<Ftp>", command);
                    Assert.Contains("<Host>127.0.0.1</Host>", command);
                    Assert.Contains("scans", command);
                }
                finally
                {
                    await serio.shutdown();
                }
                // After shutdown the device logged the delete for session 1.
                Assert.True(device.Logged("HTTP POST /serio_smp/session/delete?session_id=1"));
            }
        }

        [Fact]
        public async Task Session_PlainDeleteAfterAForcedUnlock_AndNoDevice()
        {
            using (var device = StandIn.Start("--snmp-port off --raw-port off --lpr-port off --scan-port off --http-port 0"))
            {
                var serio = (BrSerioControlImpl)Current.CreateSerioClient(new BrSerioControlImpl.Config().setNodeName(device.Node).setUA("test"));
                BrSerioControlImpl.setSecureConnection(false);
                try
                {
                    // Session 1 is created with true and then deleted with true.
                    Assert.Equal(1, await serio.CreateSession(true));
                    await serio.DeleteSession(true);
                    // the next session holds no lock, so the user's own delete closes it
                    Assert.Equal(2, await serio.CreateSession());
                    await serio.DeleteSession();
                    // After a delete the client's session id returns to INVALID.
                    Assert.Equal(BrSerioControlImpl.INVALID, serio.getSessionId());
                    Assert.True(device.Logged("HTTP POST /serio_smp/session/delete?session_id=2"));
                }
                finally
                {
                    await serio.shutdown();
                }
            }

            // nothing listens: the session error, not a null reference
            IBrSerioControl none = Current.CreateSerioClient(new BrSerioControlImpl.Config().setNodeName("127.0.0.1:1").setUA("test"));
            // Nothing listens on port 1, so creating a session fails with BrSerioIOException.
            await Assert.ThrowsAsync<BrSerioIOException>(() => none.CreateSession());
        }

        [Fact]
        public async Task Request_TimedOutOnce_IsSentAgain()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            // The device task takes two connections, in order, on the port just opened.
            var device = Task.Run(() =>
            {
                // the first connection gets no answer, the second one the reply
                using (var silent = listener.AcceptTcpClient())
                using (var second = listener.AcceptTcpClient())
                {
                    var stream = second.GetStream();
                    // Reads the request once and answers with an empty 200 that closes the
                    // connection.
                    stream.Read(new byte[4096], 0, 4096);
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    stream.Write(reply, 0, reply.Length);
                }
            });
            var request = System.Net.WebRequest.CreateHttp("http://127.0.0.1:" + ((System.Net.IPEndPoint)listener.LocalEndpoint).Port + "/");
            // A 1 s timeout makes the silent first connection fail quickly.
            request.Timeout = 1000;
            // The test passes only if BrHttpRequest, after the first attempt times out, connects a
            // second time and gets the 200 there.
            using (BrHttpResponse response = await new BrHttpRequest(request, null, 2).Execute())
            {
                Assert.Equal(System.Net.HttpStatusCode.OK, response.StatusCode);
            }
            // Awaited so the device task has finished before the listener stops.
            await device;
            listener.Stop();
        }

        [Fact]
        public void ScannedPageEvent_IsInTheReceivedList()
        {
            // The JobOnePageScaned element becomes the single received event, a
            // BrJobOnePageScannedEvent.
            var ev = (BrSerioEvent)new XmlSerializer(typeof(BrSerioEvent)).Deserialize(new StringReader("<SerioEvent version='1'><JobOnePageScaned/></SerioEvent>"));
            Assert.IsType<BrJobOnePageScannedEvent>(Assert.Single(ev.getReceivedEventList()));
        }

        [Fact]
        public void JobStatusChangedEvent_TextHoldsItsValues()
        {
            var ev = (BrSerioEvent)new XmlSerializer(typeof(BrSerioEvent)).Deserialize(new StringReader("<SerioEvent version='1'><JobStatusChanged status='1'>" +
                "<UserOptionIndex><Option>1</Option></UserOptionIndex><Description>Tray 2 empty</Description></JobStatusChanged></SerioEvent>"));
            // The event's text includes its Description value.
            Assert.Contains("Tray 2 empty", Assert.Single(ev.getReceivedEventList()).ToString());
        }

        [Fact]
        public async Task MultipartReply_PartKeepsItsNameHeadersAndBytes()
        {
            // a preamble, a quoted boundary, a filename after the name, a header value with ':'
            // and a binary body with an indented line
            byte[] body = { 0xFF, 0xD8, 0x80, 0x0D, 0x0A, 0x20, 0x41 };
            byte[] head = Encoding.ASCII.GetBytes("preamble\r\n--b0\r\nContent-Disposition: form-data; name=\"Event\"; filename=\"e.jpg\"\r\n" +
                "Content-Location: http://127.0.0.1/e.jpg\r\n\r\n");
            // The body holds CR LF followed by a space, which could pass for a folded header line;
            // the part must still keep it as raw bytes.
            var content = new StreamContent(new MemoryStream(head.Concat(body).Concat(Encoding.ASCII.GetBytes("\r\n--b0--\r\n")).ToArray()));
            // The boundary is given in quotes in the content type.
            content.Headers.ContentType = MediaTypeHeaderValue.Parse("multipart/mixed; boundary=\"b0\"");

            BrMultipartContents parts = await BrMultipartContents.Create(content);

            var part = (BrMultipartContent)Assert.Single(parts.Contents);
            // BodyName comes from the name parameter, not from the filename after it.
            Assert.Equal("Event", part.BodyName);
            // The header value holds further colons, so only the first colon may split name from
            // value.
            Assert.Equal("http://127.0.0.1/e.jpg", part.Headers.ContentLocation.ToString());
            // The body must equal the bytes exactly, without the CR LF before the closing
            // boundary.
            Assert.Equal(body, part.ContentBody);
        }
    }
}
