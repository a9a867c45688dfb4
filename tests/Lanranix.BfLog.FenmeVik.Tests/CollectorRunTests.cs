/*
 * Runs the collector executable end to end. CollectorFixture copies it into a temp folder,
 * rewrites its config to send uploads to a local UploadServer on a free port with four-line
 * rotation, and registers the copy and a device serial number in HKLM. Each test drives BfLogger
 * from the client library, then reads the JSON-lines logs under the per-test XDG_CONFIG_HOME and
 * the files the server received. Collector processes are found by scanning /proc command lines and
 * stopped with CLOSE_PIPE on the user's bflogpipe. The run helper closes any collectors left
 * before and after each test, so no two tests share the one per-user collector.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using BfLogUploadServer;
using Lanranix.BfLog.Lib.Net;
using Microsoft.Win32;
using Xunit;

namespace Lanranix.BfLog.FenmeVik.Tests
{
    /// <summary>
    /// A copy of the collector with its App.config pointed at an upload stand-in on a free port
    /// (and file_rotateLines 4), registered under FenmeVik as the installer would.
    /// </summary>
    public class CollectorFixture : IDisposable
    {
        /// <summary>
        /// Each fixture gets its own random temp root, which holds the collector copy, the uploads
        /// folder and every test's log home.
        /// </summary>
        internal readonly string Root = Path.Combine(Path.GetTempPath(), "bflogrun_" + Guid.NewGuid().ToString("N"));
        internal readonly string Exe;
        internal readonly UploadServer Server;

        public CollectorFixture()
        {
            var source = Path.GetDirectoryName(typeof(Lanranix.BfLog.FenmeVik.Models.Log.JsonLog).Assembly.Location);
            var bin = Directory.CreateDirectory(Path.Combine(Root, "collector")).FullName;
            Exe = Path.Combine(bin, "Lanranix.BfLog.FenmeVik.exe");
            File.Copy(Path.Combine(source, "Lanranix.BfLog.FenmeVik.exe"), Exe);
            // Binding port 0 lets the system pick a free port; the listener is stopped at once so
            // UploadServer can bind the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The Replace calls change the config only if the shipped file holds exactly these
            // fragments; otherwise the collector keeps port 8790 and 1000-line rotation.
            File.WriteAllText(Exe + ".config", File.ReadAllText(Path.Combine(source, "Lanranix.BfLog.FenmeVik.exe.config"))
                .Replace("http://127.0.0.1:8790/", "http://127.0.0.1:" + port + "/")
                .Replace("\"file_rotateLines\" value=\"1000\"", "\"file_rotateLines\" value=\"4\""));
            Server = new UploadServer(port, Path.Combine(Root, "uploads"));
            // The collector path is stored under BrApInfo as FenmeVik; run writes it again, along
            // with the permission value, before each test.
            using (var info = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Rendatix\BrApInfo"))
            {
                info.SetValue("FenmeVik", Exe);
            }
            using (var device = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Rendatix\Rendatix MFL-Pro\BrMfInfo\MFC-Test LAN"))
            {
                // This is the serial for the installSet MFC-Test LAN; the first test expects it
                // added to entries that name that device.
                device.SetValue("SerialNO", "T00000A000042");
            }
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(Root, true);
        }
    }

    // Each job through the client library (005) and the collector program (006) it starts.
    public class CollectorRunTests : IClassFixture<CollectorFixture>
    {
        private readonly CollectorFixture fixture;
        private readonly string logDir;
        private readonly string uploads;

        public CollectorRunTests(CollectorFixture fixture)
        {
            this.fixture = fixture;
            // Each test instance gets a fresh home, so log files from earlier tests never appear
            // in logDir.
            var home = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
            // The collector inherits this: its %APPDATA% under Mono.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            logDir = Path.Combine(home, "Contoso", "BfLog");
            uploads = Path.Combine(fixture.Root, "uploads");
            // Uploads is cleared for every test because the tests count its files or check that it
            // does not exist.
            if (Directory.Exists(uploads)) Directory.Delete(uploads, true);
        }

        [Fact]
        public void EntriesStandEnrichedAndFinalizeEndsTheCollector()
        {
            // Permission "1" allows uploads; the two entries are written one second apart, and
            // FinalizeApp follows inside run.
            var ended = run("1", logger =>
            {
                logger.WriteLog(new Dictionary<string, string> { { "common.appId", "BfLogTest" }, { "common.device.installSet", "MFC-Test LAN" } });
                Thread.Sleep(1000);
                logger.WriteLog(null, "common.functionId", "Tested");
            });

            Assert.True(ended, "the collector that got FINALIZE did not end");
            var lines = readLines(Path.Combine(logDir, "bflog.log"));
            // Three lines: the two written entries and, last, the LoggerAdded entry that comes
            // with FinalizeApp.
            Assert.Equal(3, lines.Count);
            Assert.All(lines, l =>
            {
                Assert.Equal("B-First_Software_Log_1.00", l["common.logVersion"]);
                Assert.True(l.ContainsKey("common.terminal.osVersion"));
                Assert.True(l.ContainsKey("common.terminal.country"));
                Assert.True(l.ContainsKey("common.terminal.language"));
            });
            // Only the entry carrying installSet MFC-Test LAN gets the serial the fixture stored
            // under that device's BrMfInfo key.
            Assert.Equal("T00000A000042", lines.Single(l => l.ContainsKey("common.device.installSet"))["common.device.serialNo"]);
            Assert.Contains(lines, l => l.ContainsKey("common.functionId") && l["common.functionId"] == "Tested");
            Assert.Equal("LoggerAdded", lines.Last()["common.functionId"]);
            // With no ForceUpload and no rotation nothing reaches the server, so its folder is
            // never created.
            Assert.False(Directory.Exists(uploads));
        }

        [Fact]
        public void ForceUploadAndRotateLinesUploadTheRotatedFilesAndRemoveThem()
        {
            // BeforeUpload is forced out on its own, then four lines reach the rotation limit of
            // 4, so the server should hold two files: one of one line and one of four.
            run("1", logger =>
            {
                logger.WriteLog(null, "common.functionId", "BeforeUpload");
                Thread.Sleep(1500);
                logger.ForceUpload();
                Thread.Sleep(2500);
                for (int i = 0; i < 4; i++) logger.WriteLog(null, "common.functionId", "Line" + i);
                Thread.Sleep(2500);
            });

            // Sorting by path orders the uploads, and the test expects the forced upload to sort
            // first.
            var sent = Directory.GetFiles(uploads, "*", SearchOption.AllDirectories).OrderBy(f => f).Select(readLines).ToList();
            Assert.Equal(2, sent.Count);
            Assert.Equal("BeforeUpload", Assert.Single(sent[0])["common.functionId"]);
            Assert.Equal(4, sent[1].Count);
            // Only the current file stays, holding the FinalizeApp entry.
            Assert.Equal(new[] { "bflog.log" }, Directory.GetFiles(logDir).Select(Path.GetFileName).ToArray());
            Assert.Equal("LoggerAdded", Assert.Single(readLines(Path.Combine(logDir, "bflog.log")))["common.functionId"]);
        }

        [Fact]
        public void WithoutPermissionNothingIsUploadedAndTheLogsAreDeleted()
        {
            run("0", logger =>
            {
                logger.WriteLog(null, "common.functionId", "One");
                logger.WriteLog(null, "common.functionId", "Two");
                Thread.Sleep(1500);
                // With BrBFLog set to 0 the forced upload sends nothing, and the written entries
                // are removed rather than kept.
                logger.ForceUpload();
                Thread.Sleep(2500);
            });

            Assert.False(Directory.Exists(uploads));
            Assert.Equal(new[] { "bflog.log" }, Directory.GetFiles(logDir).Select(Path.GetFileName).ToArray());
            Assert.Equal("LoggerAdded", Assert.Single(readLines(Path.Combine(logDir, "bflog.log")))["common.functionId"]);
        }

        [Fact]
        public void ASendWhoseConnectTimesOutFreesTheSendMutex()
        {
            // Any running collector is closed first so it cannot hold the mutexes taken below.
            closeCollectors();
            // The names must match the ones the client library opens, or holding them here would
            // have no effect.
            string prefix = "/" + Environment.UserName + "/";
            using (var producer = new Mutex(false, prefix + "BfLogProducer"))
            using (var sending = new Mutex(false, prefix + "BfLogPipeConnectiong"))
            {
                // Held here, the collector counts as running: none starts and the send finds no pipe.
                producer.WaitOne(0);
                // ForceUpload finds the producer mutex taken, starts no collector, and its pipe
                // connect has nothing to reach.
                new BfLogger().ForceUpload();
                Thread.Sleep(1000);
                // Taking the sending mutex within 15 s proves the failed send released it; a mutex
                // still held would fail this.
                Assert.True(sending.WaitOne(15000));
                // Held until the error entry's send gives up waiting, so nothing is left sending.
                Thread.Sleep(6000);
                sending.ReleaseMutex();
                producer.ReleaseMutex();
            }
        }

        /// <summary>
        /// Runs the caller's part, then FinalizeApp; true when every collector that was running
        /// before FinalizeApp has ended. Copies that the last sends started afterwards (under Mono
        /// every send starts one) are closed with CLOSE_PIPE.
        /// </summary>
        private bool run(string permitted, Action<BfLogger> calls)
        {
            // The collector is one per user: one left by another test (of this or another
            // assembly) would take these entries, so it is closed first.
            closeCollectors();
            // BrBFLog is set to the test's permission value, "1" or "0", next to the collector
            // path.
            using (var info = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Rendatix\BrApInfo"))
            {
                info.SetValue("FenmeVik", fixture.Exe);
                info.SetValue("BrBFLog", permitted);
            }
            // Creating BfLogger is what starts the collector, and waitUntil then polls /proc until
            // its process shows up.
            var logger = new BfLogger();
            // Lets the collector start before the first send (its Connect waits 5 s at most).
            waitUntil(() => collectors().Any());
            Thread.Sleep(1500);
            calls(logger);
            Thread.Sleep(1500);
            // Snapshot of the collectors alive before FinalizeApp; only these must end, because
            // later sends may start new ones.
            var before = collectors();
            logger.FinalizeApp();
            bool ended = waitUntil(() => !collectors().Intersect(before).Any());
            Thread.Sleep(2000);
            closeCollectors();
            // An empty snapshot counts as failure, so a collector that never started cannot pass
            // as having ended.
            return ended && before.Any();
        }

        private void closeCollectors()
        {
            waitUntil(() =>
            {
                // Matches any process running a file of this name, not only this fixture's copy,
                // so collectors from other tests are closed too.
                if (!collectors("Lanranix.BfLog.FenmeVik.exe").Any()) return true;
                // Sends CLOSE_PIPE every 250 ms until none is left or about 15 s pass; the outcome
                // is not checked.
                sendClosePipe();
                return false;
            });
        }

        private IEnumerable<int> collectors(string exe = null)
        {
            exe = exe ?? fixture.Exe;
            var ids = new List<int>();
            // Each numeric /proc entry's cmdline is matched with Contains, so exe can be a full
            // path or just a file name.
            foreach (var dir in Directory.GetDirectories("/proc"))
            {
                int id;
                if (!int.TryParse(Path.GetFileName(dir), out id)) continue;
                try
                {
                    if (File.ReadAllText(Path.Combine(dir, "cmdline")).Contains(exe)) ids.Add(id);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            return ids;
        }

        private static void sendClosePipe()
        {
            try
            {
                using (var pipe = new NamedPipeClientStream(".", Environment.UserName + @"\bflogpipe", PipeDirection.Out))
                {
                    pipe.Connect(1000);
                    // The command is UTF-16 text ending in a semicolon.
                    var bytes = Encoding.Unicode.GetBytes("CLOSE_PIPE;");
                    pipe.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception) { }
        }

        private static bool waitUntil(Func<bool> done)
        {
            // Up to 60 tries 250 ms apart, about 15 s, before it returns false.
            for (int i = 0; i < 60; i++)
            {
                if (done()) return true;
                Thread.Sleep(250);
            }
            return false;
        }

        private static List<Dictionary<string, string>> readLines(string file)
        {
            var serializer = new JavaScriptSerializer();
            // Each non-empty line is one JSON object read as string pairs; blank lines are
            // skipped.
            return File.ReadAllLines(file).Where(l => l.Length > 0)
                .Select(l => serializer.Deserialize<Dictionary<string, string>>(l)).ToList();
        }
    }
}
