/*
 * UsbDeviceStandIn starts the DeviceStandIn executable under mono with a rewritten reply table and
 * waits for its ready line. It reads the raw port from that line and writes a one-line device list
 * whose last field is that port. It then publishes the list's path through a process-wide
 * environment variable. xUnit creates it once for the "UsbDeviceStandIn" collection through
 * UsbDeviceStandInCollection, and Dispose kills the child process and deletes the temporary
 * directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace brml04Wrapper.Tests
{
    /// <summary>
    /// Runs stubs/DeviceStandIn (free 127.0.0.1 ports) and writes a USB device list whose device's "USB
    /// channel" is the stand-in's raw PJL port; USB_DEVICE_LIST points the native USB stand-ins at it.
    /// </summary>
    public sealed class UsbDeviceStandIn : IDisposable
    {
        /// <summary>
        /// This must equal the name field in the device list and the name the tests use to find the
        /// device.
        /// </summary>
        public const string PrinterName = "Stand-in MFP 1000 Printer";
        private readonly Process _process;
        /// <summary>
        /// The GUID in "N" format gives each instance its own directory, so separate runs never
        /// share a table, jobs or list.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "usb-tests-" + Guid.NewGuid().ToString("N"));

        public UsbDeviceStandIn()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            // The loop has no other exit, so Suite.sln must lie in a directory above the test
            // binaries.
            while (!File.Exists(Path.Combine(root, "Suite.sln")))
            {
                // BaseDirectory ends with a separator, and GetDirectoryName of "a/b/" returns
                // "a/b", so without the trim the first step would not move up a level.
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            Directory.CreateDirectory(_directory);
            // The stand-in's default table with the model-info and function-capability replies of 023's USB status path.
            var table = Path.Combine(_directory, "device.txt");
            // Every default BRMODELINFO line is dropped, so the lines appended next are the only
            // model-info replies.
            File.WriteAllLines(table, Array.FindAll(File.ReadAllLines(Path.Combine(root, "stubs", "DeviceStandIn", "device.txt")), l => !l.StartsWith("PJL INFO BRMODELINFO")));
            File.AppendAllText(table, "PJL INFO BRMODELINFO DEVICETYPE=Laser\nPJL INFO BRMODELINFO SUPPLY=TRUE\nPJL INFO BRMODELINFO SUPPLYORDER=Black\n"
                + "PJL INFO FUNCCAPABILITY TIMESYNC PAGECNTFUNC SUPPLYTYPE\n");

            var exe = Path.Combine(root, "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
            // The port value 0 leaves the raw port to the child process to choose, and "off" turns
            // the SNMP and LPR listeners off.
            _process = Process.Start(new ProcessStartInfo("mono",
                $"\"{exe}\" --table \"{table}\" --jobs \"{Path.Combine(_directory, "jobs")}\" --snmp-port off --raw-port 0 --lpr-port off")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            // Output is discarded up to the ready line, so afterwards line holds either that line
            // or null if the process closed its output first.
            while ((line = _process.StandardOutput.ReadLine()) != null && !line.StartsWith("DeviceStandIn ready"))
            {
            }
            if (line == null)
            {
                throw new InvalidOperationException("DeviceStandIn did not start");
            }
            // The rest of the output is drained on a background thread so the child never stalls
            // on a full pipe, and the thread does not keep the test process alive.
            new System.Threading.Thread(() => { while (_process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();

            var list = Path.Combine(_directory, "usbdevices.txt");
            // Fields are separated by "|", and the last one is the port taken from the ready line;
            // for example, "raw=50123" gives 50123.
            File.WriteAllText(list, $"0x04F9|0x0370|SN0000STANDIN|Rendatix|Stand-in MFP 1000|print,scan|{PrinterName}|USB001|{Regex.Match(line, @"raw=(\d+)").Groups[1].Value}\n");
            Environment.SetEnvironmentVariable("USB_DEVICE_LIST", list);
        }

        public void Dispose()
        {
            try
            {
                // Kill throws InvalidOperationException when the process has already exited, and
                // the catch lets cleanup go on to the directory.
                _process.Kill();
                _process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            // The recursive delete removes the table, the job directory and the device list
            // together.
            Directory.Delete(_directory, true);
        }
    }

    /// <summary>
    /// This binds the fixture to the collection name used by the [Collection] attribute on
    /// Query2OverUsbTests.
    /// </summary>
    [Xunit.CollectionDefinition("UsbDeviceStandIn")]
    public class UsbDeviceStandInCollection : Xunit.ICollectionFixture<UsbDeviceStandIn>
    {
    }
}
