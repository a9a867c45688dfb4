/*
 * Runs the silent install through InstallFixture and then reads back what it wrote. It checks the
 * model and feature bookkeeping under the install-info keys, the launcher ini in the QualeNia
 * folder, the printer driver's notification entry and the exit codes of single packages. A network
 * install passes an IP address and gets the model name plus " LAN" as its model key. Passing null
 * takes the USB path, where the key is the bare model name and PcFaxRx is not selected. Exit code
 * 0 marks a full install and 4 a selected package that failed. RemoteSetup and PcFaxRx_prev return
 * 20 when their packages fail.
 */
using System.IO;
using System.Linq;
using SetupCommonLib;
using Xunit;

namespace InstUI.Tests
{
    public class SilentInstallTests
    {
        [Fact]
        public void SilentNetworkInstallWritesTheBookkeeping()
        {
            using (InstallFixture install = new InstallFixture())
            {
                // The argument is the device's IP address; it shows up later as IpAddress under
                // BrMfInfo and in the launcher's EWS link.
                int exitCode = install.SilentInstall("127.0.0.1");

                Assert.Equal(0, exitCode);
                string key = install.Param.modelIFKey;
                Assert.Equal(InstallFixture.ModelName + " LAN", key);
                string model = InstallFixture.InstInfoKey + @"\ModelList\Rendatix\" + key;
                // Each of these five features is recorded as 1 under the model's ModelList key
                // once it is installed.
                foreach (string feature in new[] { "PrinterDriver", "QualeNia", "PcFaxRx", "SoftwareUpdateNotification", "BrSupportTools" })
                {
                    Assert.Equal(1, InstallFixture.Get(model, feature));
                }
                string brMfInfo = InstallFixture.BrMfInfoKey + @"\" + key;
                Assert.Equal(InstallFixture.ModelName, InstallFixture.Get(brMfInfo, "ModelName"));
                Assert.Equal("127.0.0.1", InstallFixture.Get(brMfInfo, "IpAddress"));
                // LangID 1033, the Windows LCID for US English, is the value the silent run
                // records.
                Assert.Equal(1033, InstallFixture.Get(brMfInfo, "LangID"));
                Assert.Equal(install.QualeNiaFolder, InstallFixture.Get(brMfInfo, "QualeNiaPath"));
                Assert.Equal("2.0.0", InstallFixture.Get(InstallFixture.AppVersionKey + @"\Common\FXR", "Version"));
                Assert.Equal("PC-FAX receive", InstallFixture.Get(InstallFixture.AppVersionKey + @"\Common\FXR", "DisplayName"));
                // Only the existence of the SUT key is checked, not its values.
                Assert.True(InstallFixture.KeyExists(InstallFixture.AppVersionKey + @"\" + InstallFixture.ModelName + @"\SUT"));
            }
        }

        [Fact]
        public void AFeatureWhosePackageFailsSetsExitCode4AndIsRecordedAsNotInstalled()
        {
            using (InstallFixture install = new InstallFixture())
            {
                // FeatureSelect has chosen the feature; the package then cannot be opened.
                install.BeforeFeatures = () => File.Delete(Path.Combine(install.InstallerFolder, "packages", "BrSupportTools.msi"));

                int exitCode = install.SilentInstall("127.0.0.1");

                // Exit code 4 reports the failed package, and that feature is written as 0 instead
                // of 1 in ModelList.
                Assert.Equal(4, exitCode);
                Assert.Equal(0, InstallFixture.Get(InstallFixture.InstInfoKey + @"\ModelList\Rendatix\" + install.Param.modelIFKey, "BrSupportTools"));
            }
        }

        [Fact]
        public void MachineDependentSettingsWriteTheLauncherFileAndCallTheModules()
        {
            using (InstallFixture install = new InstallFixture())
            {
                Assert.Equal(0, install.SilentInstall("127.0.0.1"));

                string key = install.Param.modelIFKey;
                // The launcher file is named after the model key and read back through IniFile's
                // [section, key] indexer.
                IniFile launcher = new IniFile(Path.Combine(install.QualeNiaFolder, key + ".ini"));
                Assert.Equal(key, launcher["COMMON", "DisplayName"]);
                Assert.Equal("http://127.0.0.1", launcher["TOOL", "EWS"]);
                // The Uninstall entry is the BrSupportTools uninstaller path followed by the model
                // key and the company as quoted switches.
                Assert.Equal(Path.Combine(install.Root, "BrSupportTools", "Uninstall.exe") + " /ModelIFKey=\"" + key + "\" /CompanyName=\"Rendatix\"",
                    launcher["TOOL", "Uninstall"]);
                // 036 through reflection: the printer driver's notification entry with the series' BasicInfo
                string driverList = InstallFixture.NotificationKey + @"\Stand-in MFP 1000 Printer";
                Assert.Equal(InstallFixture.ModelName, InstallFixture.Get(driverList, "ModelName"));
                Assert.Equal("standin1000", InstallFixture.Get(driverList, "ScModelID"));
                Assert.Equal("SR01", InstallFixture.Get(driverList, "SeriesID"));
                // 027 through reflection: IniFileOperator.Add(model key, company) from the PC-FAX folder
                Assert.Contains(install.NewLogLines, line => line.EndsWith("True(model:" + key + " company:Rendatix)"));
            }
        }

        [Fact]
        public void UsbInstallPointsTheLauncherAtConnectToEws()
        {
            using (InstallFixture install = new InstallFixture())
            {
                // Null as the address selects the USB path; the exit code is not checked here.
                install.SilentInstall(null);

                string key = install.Param.modelIFKey;
                Assert.Equal(InstallFixture.ModelName, key);
                IniFile launcher = new IniFile(Path.Combine(install.QualeNiaFolder, key + ".ini"));
                // Over USB the EWS entry runs ConnectToEWS with vendor and product ID switches
                // instead of an http link.
                Assert.Equal(Path.Combine(install.Root, "ConnectToEWS", "ConnectToEWS.exe") + " /Vid=1234 /Pid=0001", launcher["TOOL", "EWS"]);
                Assert.False(install.Param.featureSelected.Contains("PcFaxRx"));
            }
        }

        [Fact]
        public void PreviousPcFaxReceiveWritesPcfaxrxIni()
        {
            using (InstallFixture install = new InstallFixture())
            {
                install.SilentInstall("127.0.0.1");

                // The factory builds the package from the parameters that SilentInstall left in
                // Param, so this has to run after the install.
                int result = new SoftwareInstallLib.SoftwareInstallProcessFactory(install.Param).Create("PcFaxRx_prev").Install();

                Assert.Equal(0, result);
                IniFile pcfaxrx = new IniFile(Path.Combine(install.PcFaxFolder, "Pcfaxrx.ini"));
                string key = install.Param.modelIFKey;
                Assert.Equal(InstallFixture.ModelName, pcfaxrx[key, "ModelName"]);
                Assert.Equal("LAN", pcfaxrx[key, "Interface"]);
                // Pcfaxrx.ini gets a section named after the model key, and Interface LAN with
                // ForceIP 1 matches the network install above.
                Assert.Equal("1", pcfaxrx[key, "ForceIP"]);
            }
        }

        [Fact]
        public void RemoteSetupAndPreviousPcFaxReceiveWhosePackagesFailReportFailure()
        {
            using (InstallFixture install = new InstallFixture())
            {
                install.SilentInstall("127.0.0.1");
                string exceptionDat = Path.Combine(install.Root, "exception.dat");
                // Writes an exception file that points RemoteSetup at an msi path, then swaps it
                // into Param so the factory reads it.
                File.WriteAllText(exceptionDat, "[FilePath]\nRemoteSetup=packages\\RemoteSetup.msi\n");
                install.Param.datFilesInfo["ExceptionDat"] = exceptionDat;
                // With PCFaxRx_prev.msi removed, that package fails; both Install calls must
                // return 20 rather than throw.
                File.Delete(Path.Combine(install.InstallerFolder, "packages", "PCFaxRx_prev.msi"));
                SoftwareInstallLib.SoftwareInstallProcessFactory factory = new SoftwareInstallLib.SoftwareInstallProcessFactory(install.Param);

                Assert.Equal(20, factory.Create("RemoteSetup").Install());
                Assert.Equal(20, factory.Create("PcFaxRx_prev").Install());
            }
        }
    }
}
