using FirmwareUpdateCheckLib;
using Microsoft.Win32;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Norvirex.AppDevKit.UpdateCheck.Tests;
using SetupSoftwareUpdateNotificationReg;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace FirmwareUpdateCheckLib.Tests
{
    /// <summary>
    /// The update server and the printer stand-in on free loopback ports; the printer list file for
    /// the winspool stand-in and the scanner list file for the ScannerInfo stand-in in a temp folder.
    /// </summary>
    public sealed class StandInsFixture : IDisposable
    {
        /// <summary>
        /// The DeviceStandIn process, read for its ready line in the constructor and stopped in
        /// Dispose.
        /// </summary>
        private readonly Process device;

        public UpdateServerFixture Server { get; } = new UpdateServerFixture();
        /// <summary>
        /// A Guid in "N" format gives 32 hex digits without dashes, so every fixture gets its own
        /// folder; Dispose deletes it recursively.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "fwcheck-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// FIRMUPDATETOOL_LOG points here; tests read this file after running the downloaded tool
        /// to see the arguments it was given.
        /// </summary>
        public string ToolLog => Path.Combine(Folder, "tool.log");

        public StandInsFixture()
        {
            Directory.CreateDirectory(Folder);
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // The device table is copied into the temp folder so the process works on this copy.
            File.Copy(Path.Combine(dir, "device.txt"), Path.Combine(Folder, "device.txt"));
            // --snmp-port 0 lets the process pick a free port, the raw and LPR listeners are off,
            // and stdout is redirected so the chosen port can be read back.
            device = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(dir, "DeviceStandIn.exe")}\" --table \"{Folder}/device.txt\" --jobs \"{Folder}/jobs\" --snmp-port 0 --raw-port off --lpr-port off")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            // Blocks until the ready line; if the process ends first, line stays null and
            // Regex.Match below throws.
            while ((line = device.StandardOutput.ReadLine()) != null && !line.StartsWith("DeviceStandIn ready")) { }
            // Example: a ready line holding "snmp=50123" sets the static port to 50123 for every
            // SNMP call in this test process.
            SnmpCommunication.Port = int.Parse(Regex.Match(line, @"snmp=(\d+)").Groups[1].Value);
            // Keeps draining stdout so the child never stalls on a full pipe; as a background
            // thread it does not keep the test host alive.
            new System.Threading.Thread(() => { while (device.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();

            File.WriteAllText(Path.Combine(Folder, "printers.txt"), "Stand-in MFP 1000|IP_127.0.0.1|Stand-in MFP 1000 Printer Driver|C:\\Windows\\System32\\spool\\drivers\\x64\\3\\SIPRINT.DLL|ExampleVendor\n");
            File.WriteAllText(Path.Combine(Folder, "scanners.txt"), "Stand-in Scanner|Stand-in MFP 1000 Scanner Driver|0x04f9|0x0001|127.0.0.1|1\n");
            Environment.SetEnvironmentVariable("WINSPOOL_PRINTERS", Path.Combine(Folder, "printers.txt"));
            Environment.SetEnvironmentVariable("SCANNERINFO_LIST", Path.Combine(Folder, "scanners.txt"));
            Environment.SetEnvironmentVariable("FIRMUPDATETOOL_LOG", ToolLog);
        }

        public void Dispose()
        {
            Server.Dispose();
            // The HasExited check keeps Kill from being called on a process that has already
            // ended.
            if (!device.HasExited) device.Kill();
            device.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// CollectionDefinition with ICollectionFixture makes xUnit build one StandInsFixture for every
    /// class marked [Collection("StandIns")] and dispose it after the last of them.
    /// </summary>
    [CollectionDefinition("StandIns")]
    public class StandInsCollection : ICollectionFixture<StandInsFixture> { }

    [Collection("StandIns")]
    public class FirmwareUpdateCheckTests
    {
        private const string TcpPortKey = @"System\CurrentControlSet\control\Print\Monitors\Standard TCP/IP Port\Ports\IP_127.0.0.1";
        private readonly StandInsFixture standIns;

        public FirmwareUpdateCheckTests(StandInsFixture standIns)
        {
            this.standIns = standIns;
            // xUnit builds a new instance per test, so each test sets the real server URL again;
            // this also undoes the URL that ServerUnreachable_EveryFirmwareHasNoUpdate sets.
            UpdateServerFixture.SetServer(standIns.Server.BaseUrl);
        }

        /// <summary>
        /// Creates the key, runs the action and deletes the key tree even when an assertion throws;
        /// false keeps the delete from throwing if the key is already gone.
        /// </summary>
        private static void WithTcpPort(Action action)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(TcpPortKey))
            {
                key.SetValue("IPAddress", "127.0.0.1");
            }
            try { action(); }
            finally { Registry.LocalMachine.DeleteSubKeyTree(TcpPortKey, false); }
        }

        [Fact]
        public void PrinterQueue_FirmwareFromDevice_ServerSaysMainHasUpdate_ToolRunsWithArguments()
        {
            WithTcpPort(() =>
            {
                var check = new FirmwareUpdateCheck();
                // GetAwaiter().GetResult() blocks on the task and rethrows its exception directly,
                // not wrapped in an AggregateException.
                var result = check.CheckFirmUpdateAsync("Stand-in MFP 1000").GetAwaiter().GetResult();

                Assert.Equal("Stand-in MFP 1000", result.FirmBaseInfo.ModelName);
                Assert.Equal("SN0000STANDIN", result.FirmBaseInfo.SerialNumber);
                Assert.Equal("127.0.0.1", result.FirmBaseInfo.DriverInfo.Port.Destination);
                var main = result.FirmUpdatedInfoList.Single(f => f.FirmID == "MAIN");
                Assert.True(main.IsExistUpdate);
                // NewVersion B reappears as the last field of the /FIRM argument asserted below.
                Assert.Equal("B", main.NewVersion);
                Assert.Equal(standIns.Server.BaseUrl + "/files/FirmUpdateTool.exe", main.DownloaderURL);
                Assert.False(result.FirmUpdatedInfoList.Single(f => f.FirmID == "SUB1").IsExistUpdate);

                // Downloads from main.DownloaderURL and runs the tool; the result is its exit code
                // as a string.
                var exitCode = check.DownloadAndRunFirmUpdateToolAsync(result.FirmBaseInfo, main).GetAwaiter().GetResult();

                Assert.Equal("0", exitCode);
                // Contains checks only that this argument sequence appears somewhere in the tool
                // log.
                Assert.Contains("/MODEL:Stand-in MFP 1000 /SERIAL:SN0000STANDIN /PORT:NET:127.0.0.1 /FIRM:MAIN:A:B", File.ReadAllText(standIns.ToolLog));
            });
        }

        /// <summary>
        /// The server's update-tool record for the ODM model lists SUB1 1.01; its per-firmware
        /// record says 1.00 is current: the result follows the second query.
        /// </summary>
        [Fact]
        public void OdmPrinter_IsAskedAgainPerFirmware()
        {
            WithTcpPort(() =>
            {
                // With isOdmModel the reported model name carries the NTF_ prefix asserted below.
                var result = new FirmwareUpdateCheck().CheckFirmUpdateAsync("Stand-in MFP 1000", isOdmModel: true).GetAwaiter().GetResult();

                Assert.Equal("NTF_Stand-in MFP 1000", result.FirmBaseInfo.ModelName);
                Assert.True(result.FirmUpdatedInfoList.Single(f => f.FirmID == "MAIN").IsExistUpdate);
                Assert.False(result.FirmUpdatedInfoList.Single(f => f.FirmID == "SUB1").IsExistUpdate);
            });
        }

        [Fact]
        public void Scanner_RegisteredByInstaller_IsFoundAndChecked()
        {
            var ini = Path.Combine(standIns.Folder, "notify.ini");
            // A minimal ini with ProductType=DS under [BasicInfo], passed to WriteReg as
            // IniFilePath.
            File.WriteAllText(ini, "[BasicInfo]\nProductType=DS\n");
            // Registers the scanner under SoftwareUpdateNotification.keyPath plus the driver name;
            // the finally block deletes exactly that subkey.
            SoftwareUpdateNotification.WriteReg(new SoftwareUpdateNotification.Param { DriverName = "Stand-in Scanner", ModelName = "Stand-in MFP 1000", ScModelID = "1", IniFilePath = ini });
            try
            {
                var result = new FirmwareUpdateCheck().CheckFirmUpdateAsync("Stand-in Scanner", isDsModel: true).GetAwaiter().GetResult();

                Assert.Equal(Drivers.DriverInformation.DriverType.Scanner, result.FirmBaseInfo.DriverInfo.Type);
                Assert.True(result.FirmUpdatedInfoList.Single(f => f.FirmID == "MAIN").IsExistUpdate);
                // For a driver name with no registration, the DS check returns null instead of
                // throwing.
                Assert.Null(new FirmwareUpdateCheck().CheckFirmUpdateAsync("Not Registered", isDsModel: true).GetAwaiter().GetResult());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(SoftwareUpdateNotification.keyPath + "Stand-in Scanner", false);
            }
        }

        [Fact]
        public void ServerUnreachable_EveryFirmwareHasNoUpdate()
        {
            WithTcpPort(() =>
            {
                // Points the check at an address this test treats as unreachable; the next test's
                // constructor sets the real URL again.
                UpdateServerFixture.SetServer("http://127.0.0.1:1");

                var result = new FirmwareUpdateCheck().CheckFirmUpdateAsync("Stand-in MFP 1000").GetAwaiter().GetResult();

                // The list still holds MAIN and SUB1 in that order although no server answers, so
                // the firmware IDs come from the device.
                Assert.Equal(new[] { "MAIN", "SUB1" }, result.FirmUpdatedInfoList.Select(f => f.FirmID));
                Assert.All(result.FirmUpdatedInfoList, f => Assert.False(f.IsExistUpdate));
            });
        }

        [Fact]
        public void UnknownPrinterQueue_Throws()
        {
            // No WithTcpPort here: the queue name matches no record in printers.txt, and the check
            // must throw a Win32Exception or a subtype of it.
            Assert.ThrowsAny<System.ComponentModel.Win32Exception>(() => new FirmwareUpdateCheck().CheckFirmUpdateAsync("No Such Printer").GetAwaiter().GetResult());
        }
    }
}
