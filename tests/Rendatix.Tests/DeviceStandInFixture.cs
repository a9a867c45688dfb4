using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Norvirex.AppDevKit.Query2.Communication.Network.PJL.CommunicationByPJL;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;

namespace Rendatix.Tests
{
    /// <summary>
    /// Runs stubs/DeviceStandIn on free 127.0.0.1 ports with a copy of examples/Query2/query2-device.txt
    /// (and the rows added below) and points the library's SNMP and PJL ports at it.
    /// </summary>
    public sealed class DeviceStandInFixture : IDisposable
    {
        private readonly Process _process;

        public DeviceStandInFixture()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Suite.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Directory = Path.Combine(Path.GetTempPath(), "query2-tests-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(Directory);
            TablePath = Path.Combine(Directory, "device.txt");
            File.Copy(Path.Combine(root, "examples", "Query2", "query2-device.txt"), TablePath);
            // Rows of the older fax receive-mode table (modes 1 and 2) and one paper feeding tray.
            File.AppendAllLines(TablePath, new[]
            {
                "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.6.1.2.1 INTEGER 1",
                "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.6.1.2.2 INTEGER 2",
                "1.3.6.1.2.1.43.8.2.1.13.1.1 OCTET STRING \"TRAY1\"",
            });

            var exe = Path.Combine(root, "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
            _process = Process.Start(new ProcessStartInfo("mono",
                $"\"{exe}\" --table \"{TablePath}\" --jobs \"{Path.Combine(Directory, "jobs")}\" --snmp-port 0 --raw-port 0 --lpr-port off")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            while ((line = _process.StandardOutput.ReadLine()) != null && !line.StartsWith("DeviceStandIn ready"))
            {
            }
            if (line == null)
            {
                throw new InvalidOperationException("DeviceStandIn did not start");
            }
            // Keep reading the request log so the pipe never fills.
            new System.Threading.Thread(() => { while (_process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            SnmpCommunication.Port = int.Parse(Regex.Match(line, @"snmp=(\d+)").Groups[1].Value);
            NetworkCommunicationByPJL.Port = int.Parse(Regex.Match(line, @"raw=(\d+)").Groups[1].Value);
        }

        public string Directory { get; }

        public string TablePath { get; }

        /// <summary>
        /// The table line of <paramref name="oid"/> as the stand-in has it now (SETs are written back).
        /// </summary>
        public string TableLine(string oid)
        {
            return File.ReadAllLines(TablePath).First(l => l.StartsWith(oid + " "));
        }

        public void Dispose()
        {
            try
            {
                _process.Kill();
                _process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            System.IO.Directory.Delete(Directory, true);
        }
    }

    [Xunit.CollectionDefinition("DeviceStandIn")]
    public class DeviceStandInCollection : Xunit.ICollectionFixture<DeviceStandInFixture>
    {
    }
}
