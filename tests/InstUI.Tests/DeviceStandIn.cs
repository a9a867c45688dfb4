/*
 * Starts the DeviceStandIn executable under mono on a copy of its device table, which the optional
 * edit function can rewrite first. It waits for the ready line and publishes the SNMP port the
 * process chose, both as SnmpPort and through the STANDIN_SNMP_PORT environment variable. Dispose
 * kills the process, waits for it to end and clears the variable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace InstUI.Tests
{
    /// <summary>
    /// The printer stand-in (stubs/DeviceStandIn) on a free loopback SNMP port, on a copy of its default table
    /// changed by edit. The native SNMP stand-ins read the port from STANDIN_SNMP_PORT.
    /// </summary>
    internal sealed class DeviceStandIn : IDisposable
    {
        private readonly Process device;

        public string Table { get; private set; }
        public int SnmpPort { get; private set; }

        public DeviceStandIn(string folder, Func<string, string> edit = null)
        {
            string testFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Five levels up from the test output folder, then into the net48 Debug build; the
            // default device table is read from beside that executable.
            string standIn = Path.GetFullPath(Path.Combine(testFolder, "..", "..", "..", "..", "..", "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe"));
            string content = File.ReadAllText(Path.Combine(Path.GetDirectoryName(standIn), "device.txt"));
            Table = Path.Combine(folder, "device.txt");
            File.WriteAllText(Table, edit == null ? content : edit(content));
            device = Process.Start(new ProcessStartInfo("mono", "\"" + standIn + "\" --table \"" + Table + "\" --jobs \"" + Path.Combine(folder, "jobs")
                + "\" --snmp-port 0 --raw-port off --lpr-port off") { UseShellExecute = false, RedirectStandardOutput = true });
            string line;
            while ((line = device.StandardOutput.ReadLine()) != null && !line.StartsWith("DeviceStandIn ready"))
            {
            }
            Process standInProcess = device;
            new System.Threading.Thread(() => { while (standInProcess.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            // Throws if the process exited before printing its ready line, because line is then
            // null.
            SnmpPort = int.Parse(Regex.Match(line, @"snmp=(\d+)").Groups[1].Value);
            Environment.SetEnvironmentVariable("STANDIN_SNMP_PORT", SnmpPort.ToString());
        }

        public void Dispose()
        {
            if (!device.HasExited)
            {
                device.Kill();
            }
            // Waits until the process is gone, so a caller can then delete the folder holding its
            // table and jobs.
            device.WaitForExit();
            Environment.SetEnvironmentVariable("STANDIN_SNMP_PORT", null);
        }
    }
}
