using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace LorroRio.Tests
{
    /// <summary>
    /// Runs stubs/FaxDeviceStandIn on a loopback address of its own (SNMP 161, AT dialogue 54923)
    /// and collects what it logs.
    /// </summary>
    internal sealed class FaxDevice : IDisposable
    {
        private static int next = 20;
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public string Ip { get; private set; }

        public FaxDevice(params string[] replies)
        {
            Ip = "127.0.0." + Interlocked.Increment(ref next);
            string exe = Path.Combine(RepoRoot(), "stubs", "FaxDeviceStandIn", "bin", "Debug", "net48", "FaxDeviceStandIn.exe");
            string args = "\"" + exe + "\" --ip " + Ip;
            foreach (string reply in replies)
            {
                args += " --reply \"" + reply + "\"";
            }
            ProcessStartInfo info = new ProcessStartInfo("mono", args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            WaitFor("FaxDeviceStandIn ready", 20000);
        }

        public static string RepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Suite.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }

        public void Command(string command)
        {
            process.StandardInput.WriteLine(command);
            process.StandardInput.Flush();
        }

        public string WaitFor(string start, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                lock (lines)
                {
                    string found = lines.Find(l => l.StartsWith(start, StringComparison.Ordinal));
                    if (found != null)
                    {
                        return found;
                    }
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("stand-in did not log " + start + ":\n" + Log);
        }

        public string Log
        {
            get { lock (lines) return string.Join("\n", lines); }
        }

        public void Dispose()
        {
            try
            {
                process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
        }
    }
}
