/*
 * Starts the FaxDeviceStandIn executable under mono on a random 127.x.y.z address with canned
 * replies, and gathers its stdout and stderr lines into one locked list. The constructor first
 * takes the machine-wide lock by binding a TCP listener, retrying for up to five minutes. It then
 * picks the address, launches the process and waits up to 30 seconds for its ready line. If that
 * wait fails, it disposes itself before rethrowing. Tests write commands to the process's stdin
 * with Command and poll the collected lines with WaitFor. Dispose kills the process and releases
 * the listener, so the next instance, in this or any process, can start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LorroRio.Tests
{
    /// <summary>
    /// Runs stubs/FaxDeviceStandIn on a loopback address of its own (SNMP 161, AT dialogue 54923)
    /// and collects what it logs. The PC side listens for the device's notice on the fixed UDP port
    /// 54926, so one device at a time on this machine: a TCP port held as a lock across processes.
    /// </summary>
    internal sealed class FaxDevice : IDisposable
    {
        /// <summary>
        /// A second bind of this endpoint anywhere on the machine throws SocketException, which is
        /// what turns the listener into a lock.
        /// </summary>
        private static readonly IPEndPoint LockEndPoint = new IPEndPoint(IPAddress.Parse("127.54.92.6"), 54926);
        private readonly TcpListener machineLock = new TcpListener(LockEndPoint);
        /// <summary>
        /// Seeded from a new Guid's hash rather than the clock, so instances made at the same
        /// moment in different processes still pick different addresses.
        /// </summary>
        private static readonly Random random = new Random(Guid.NewGuid().GetHashCode());
        private Process process;
        /// <summary>
        /// Filled by the output and error handlers on pool threads and read by WaitFor and Log;
        /// every access locks the list itself.
        /// </summary>
        private readonly List<string> lines = new List<string>();

        public string Ip { get; private set; }

        public FaxDevice(params string[] replies)
        {
            DateTime until = DateTime.Now.AddMinutes(5);
            while (true)
            {
                try
                {
                    // Start performs the bind; while another instance holds the port it throws
                    // SocketException, and the loop waits 200 ms and tries again.
                    machineLock.Start();
                    break;
                }
                catch (SocketException)
                {
                    if (DateTime.Now > until)
                    {
                        // After the deadline the last SocketException propagates unchanged.
                        throw;
                    }
                    Thread.Sleep(200);
                }
            }
            // An address of its own, so that runs side by side do not meet on the fixed ports.
            lock (random)
            {
                Ip = "127." + random.Next(1, 255) + "." + random.Next(0, 256) + "." + random.Next(1, 255);
            }
            string exe = Path.Combine(RepoRoot(), "stubs", "FaxDeviceStandIn", "bin", "Debug", "net48", "FaxDeviceStandIn.exe");
            string args = "\"" + exe + "\" --ip " + Ip;
            foreach (string reply in replies)
            {
                // Each reply becomes its own quoted --reply argument, in the order given.
                args += " --reply \"" + reply + "\"";
            }
            // Shell execution must be off for the redirections, which Command and the asynchronous
            // line reading below depend on.
            ProcessStartInfo info = new ProcessStartInfo("mono", args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            process = Process.Start(info);
            // Null data marks the end of a stream and is not recorded.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            try
            {
                WaitFor("FaxDeviceStandIn ready", 30000);
            }
            catch
            {
                // Disposing here kills the process and stops the listener, so a failed start does
                // not hold the machine lock.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Climbs one folder per step from the test binaries until Suite.sln is found. TrimEnd
        /// drops a trailing separator, without which GetDirectoryName would return the same folder.
        /// </summary>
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
            // The flush sends the line to the process at once instead of leaving it in the
            // writer's buffer.
            process.StandardInput.Flush();
        }

        /// <summary>
        /// Returns the first collected line that starts with the prefix (ordinal comparison),
        /// polling every 50 ms. The search covers lines logged before the call too, so a line
        /// already seen satisfies it at once, and satisfies every later call with the same prefix.
        /// On timeout the exception carries the whole log.
        /// </summary>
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
            // Joins a snapshot taken under the lock, so lines arriving meanwhile are not
            // half-read.
            get { lock (lines) return string.Join("\n", lines); }
        }

        public void Dispose()
        {
            try
            {
                if (process != null)
                {
                    // Kill throws InvalidOperationException when the process has already exited;
                    // the catch below lets the listener still be stopped.
                    process.Kill();
                    process.WaitForExit(5000);
                    process.Dispose();
                }
            }
            catch (InvalidOperationException)
            {
            }
            // Stopping the listener frees the lock port for the next FaxDevice.
            machineLock.Stop();
        }
    }
}
