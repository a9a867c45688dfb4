/*
 * Runs the installer's finish-time firmware check,
 * OptionalSoftwareLibrary.LaunchFirmUpdateCheck.Run, against a DeviceStandIn, an
 * UpdateServerFixture, a printer list file and a registry TCP/IP port key. The constructor sets
 * all of these up for each test and Dispose removes them. Model builds the UiSelectedParameter the
 * check reads, with dat paths beside the installer assembly and an exception file that sets
 * FirmUpdate=1. The tool log file shows whether the downloaded tool ran and with which arguments.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Norvirex.AppDevKit.UpdateCheck.Tests;
using UiInfoLib;
using Xunit;

namespace InstUI.Tests
{
    /// <summary>
    /// The firmware update check at finish (OptionalSoftwareLibrary.LaunchFirmUpdateCheck through 030's
    /// FirmwareUpdateCheck): printer queue from the winspool stand-in's list, firmware from the printer
    /// stand-in, the update from the update server stand-in, the downloaded tool run.
    /// </summary>
    public sealed class FirmwareCheckTests : IDisposable
    {
        private const string TcpPortKey = @"System\CurrentControlSet\control\Print\Monitors\Standard TCP/IP Port\Ports\IP_127.0.0.1";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "instui-firm-" + Guid.NewGuid().ToString("N"));
        private readonly DeviceStandIn device;
        private readonly UpdateServerFixture server;
        private readonly string installerFolder = Path.GetDirectoryName(typeof(SoftwareInstallLib.FeatureSelect).Assembly.Location);

        public FirmwareCheckTests()
        {
            Directory.CreateDirectory(folder);
            device = new DeviceStandIn(folder);
            // Each test starts its own device on a new port, so the static SNMP port must follow
            // it.
            SnmpCommunication.Port = device.SnmpPort;
            server = new UpdateServerFixture();
            File.WriteAllText(Path.Combine(folder, "printers.txt"), "Stand-in MFP 1000|IP_127.0.0.1|Stand-in MFP 1000 Printer Driver|C:\\x\\SIPRINT.DLL|ExampleVendor\n");
            Environment.SetEnvironmentVariable("WINSPOOL_PRINTERS", Path.Combine(folder, "printers.txt"));
            Environment.SetEnvironmentVariable("FIRMUPDATETOOL_LOG", Path.Combine(folder, "tool.log"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(TcpPortKey))
            {
                key.SetValue("IPAddress", "127.0.0.1");
            }
        }

        public void Dispose()
        {
            // Undoes the constructor; the folder is deleted last, after device.Dispose has waited
            // for the process to exit.
            Registry.LocalMachine.DeleteSubKeyTree(TcpPortKey, false);
            Environment.SetEnvironmentVariable("WINSPOOL_PRINTERS", null);
            Environment.SetEnvironmentVariable("FIRMUPDATETOOL_LOG", null);
            server.Dispose();
            device.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>A USB-installed model whose data asks for the firmware check ([Model] FirmUpdate=1, from an exception file).</summary>
        private UiSelectedParameter Model(bool easySetup)
        {
            string exception = Path.Combine(folder, "exception.dat");
            File.WriteAllText(exception, "[Model]\nFirmUpdate=1\n");
            // silent and easySetup are always opposites here, so Model(false) gives a silent
            // install and Model(true) an easy-setup one.
            UiSelectedParameter param = new UiSelectedParameter() { silent = !easySetup, easySetup = easySetup, modelIFKey = InstallFixture.ModelName };
            param.datFilesInfo = new System.Collections.Generic.Dictionary<string, string>()
            {
                { UiSelectedParameterConstants.SERIESDAT, Path.Combine(installerFolder, "series", "SR01.dat") },
                { UiSelectedParameterConstants.MODELDAT, Path.Combine(installerFolder, "model", InstallFixture.ModelName + ".dat") },
                { UiSelectedParameterConstants.LANGDAT, Path.Combine(installerFolder, "lang", "eng.dat") },
                { UiSelectedParameterConstants.EXCEPTIONDAT, exception },
            };
            return param;
        }

        [Fact]
        public void FinishChecksTheFirmwareAndRunsTheUpdateTool()
        {
            // Run must return true, and the tool log must show the arguments built from the device
            // and server data.
            Assert.True(OptionalSoftwareLibrary.LaunchFirmUpdateCheck.Run(Model(false)));

            Assert.Contains("/MODEL:Stand-in MFP 1000 /SERIAL:SN0000STANDIN /PORT:NET:127.0.0.1 /FIRM:MAIN:A:B", File.ReadAllText(Path.Combine(folder, "tool.log")));
        }

        [Fact]
        public void EasySetupMakesNoFirmwareCheck()
        {
            Assert.False(OptionalSoftwareLibrary.LaunchFirmUpdateCheck.Run(Model(true)));

            // With easySetup, Run returns false and the tool never runs, so the log file is never
            // created.
            Assert.False(File.Exists(Path.Combine(folder, "tool.log")));
        }
    }
}
