using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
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
        private class Listener : IBrSerioEventListenerEx, IBrSerioEventListener
        {
            public readonly List<object> Events = new List<object>();
            public readonly ManualResetEventSlim Received = new ManualResetEventSlim();

            public void onSerioEvent(BrSerioEvent e)
            {
                lock (Events) Events.Add(e);
            }

            public void onSerioEvent(BrSerioEventException e)
            {
                lock (Events) Events.Add(e);
                if (e is BrJobStartedEvent) Received.Set();
            }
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
                    Assert.Equal(2, await serio.ExecuteScanAndSend(send));
                    string command = File.ReadAllText(device.WaitForNewJobs(new string[0], 2).OrderBy(f => f).Last());
                    Assert.Contains("<Ftp>", command);
                    Assert.Contains("<Host>127.0.0.1</Host>", command);
                    Assert.Contains("scans", command);
                }
                finally
                {
                    await serio.shutdown();
                }
                Assert.True(device.Logged("HTTP POST /serio_smp/session/delete?session_id=1"));
            }
        }
    }
}
