using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Norvirex.Tests
{
    /// <summary>
    /// Runs stubs/DeviceStandIn on 127.0.0.1 with the example's table (a copy): for the tests of the
    /// "StandIn" collection on the protocols' own ports the library uses (SNMP 161, raw 9100, LPR 515; when
    /// another test run holds them the start is retried for a while), or with the options a test gives
    /// (web API on a free port, scan port 54921). Its log lines (one a request) are kept.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public string Dir { get; }
        public string Table => Path.Combine(Dir, "t.txt");
        public string Jobs => Path.Combine(Dir, "jobs");
        public int HttpPort { get; private set; }
        public string Node => "127.0.0.1:" + HttpPort;
        public List<string> Log { get; } = new List<string>();
        private Process _process;

        public StandIn() : this("--http-port off --scan-port off")
        {
        }

        /// <summary>A stand-in with the given options (ports) for one test; dispose it at the end.</summary>
        public static StandIn Start(string options)
        {
            return new StandIn(options);
        }

        private StandIn(string options)
        {
            Dir = Path.Combine(Path.GetTempPath(), "norvirex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Jobs);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "device.txt"), Table);
            string exe = Path.Combine(RepoRoot(), "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
            DateTime until = DateTime.Now.AddSeconds(120);
            while (true)
            {
                // another run's agent on UDP 161 would answer too (the stand-in binds with address reuse)
                if (!options.Contains("--snmp-port off") && !SnmpPortFree())
                {
                    if (DateTime.Now > until)
                    {
                        throw new InvalidOperationException("UDP 127.0.0.1:161 stays in use");
                    }
                    Thread.Sleep(1000);
                    continue;
                }
                var psi = new ProcessStartInfo("mono", "\"" + exe + "\" --table \"" + Table + "\" --jobs \"" + Jobs + "\" " + options)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                _process = Process.Start(psi);
                _process.ErrorDataReceived += (s, e) => { };
                _process.BeginErrorReadLine();
                string line = _process.StandardOutput.ReadLine();
                if (line != null && line.StartsWith("DeviceStandIn ready"))
                {
                    // also when the test host ends without disposing the fixture
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
                    var port = System.Text.RegularExpressions.Regex.Match(line, @"http=(\d+)");
                    HttpPort = port.Success ? int.Parse(port.Groups[1].Value) : 0;
                    var output = _process.StandardOutput;
                    new Thread(() =>
                    {
                        string logLine;
                        while ((logLine = output.ReadLine()) != null)
                        {
                            lock (Log) Log.Add(logLine);
                        }
                    }) { IsBackground = true }.Start();
                    return;
                }
                _process.WaitForExit();
                if (DateTime.Now > until)
                {
                    throw new InvalidOperationException("DeviceStandIn did not start (ports 161/9100/515 busy?)");
                }
                Thread.Sleep(1000);
            }
        }

        private static bool SnmpPortFree()
        {
            try
            {
                using (var probe = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                    System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp))
                {
                    probe.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.ReuseAddress, false);
                    probe.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 161));
                    return true;
                }
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }

        public static string RepoRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Suite.sln")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }

        /// <summary>Whether a log line (waiting a moment for it) contains the text.</summary>
        public bool Logged(string text)
        {
            DateTime until = DateTime.Now.AddSeconds(5);
            while (true)
            {
                lock (Log)
                {
                    if (Log.Any(l => l.Contains(text)))
                    {
                        return true;
                    }
                }
                if (DateTime.Now > until)
                {
                    return false;
                }
                Thread.Sleep(100);
            }
        }

        public string[] JobFiles()
        {
            // ".NNNN-....part" is a job the stand-in is still writing.
            return Directory.GetFiles(Jobs).Where(f => !Path.GetFileName(f).StartsWith(".")).OrderBy(f => f).ToArray();
        }

        /// <summary>
        /// The job files stored since before was taken, waiting until count of them are there.
        /// </summary>
        public string[] WaitForNewJobs(string[] before, int count)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            string[] files;
            while ((files = JobFiles().Except(before).ToArray()).Length < count && DateTime.Now < until)
            {
                Thread.Sleep(200);
            }
            return files;
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                }
                _process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            try
            {
                Directory.Delete(Dir, true);
            }
            catch (IOException)
            {
            }
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
