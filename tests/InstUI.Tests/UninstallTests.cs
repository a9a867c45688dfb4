/*
 * Runs the uninstall entry point against a real silent install and checks what it removes and what
 * it keeps, using files, the uninstall log and registry keys as evidence. The first test installs
 * one network record and deletes the product packages' InstalledInformation keys. It then notes
 * whether another record of the same model exists and how long the log already is, uninstalls, and
 * asserts only on log lines written after that point. The second test installs a network record
 * and then a second record with a null address. It uninstalls only the network one and expects the
 * model-named record, versions and model-list entry to survive.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace InstUI.Tests
{
    public class UninstallTests
    {
        [Fact]
        public void UninstallExampleRemovesWhatTheInstallWrote()
        {
            // Each test gets its own InstallFixture, disposed when the block ends whether or not
            // an assertion failed.
            using (InstallFixture install = new InstallFixture())
            {
                install.SilentInstall("127.0.0.1");
                // The device record key written by the install; the launcher path, every registry
                // path checked below and the expected log line are all built from it.
                string key = install.Param.modelIFKey;
                string launcher = Path.Combine(install.QualeNiaFolder, key + ".ini");
                // Proving the launcher exists first makes the later File.Exists check show a
                // removal, not a file that was never written.
                Assert.True(File.Exists(launcher));
                // The product packages are removed first; with them go their InstalledInformation keys.
                foreach (string feature in new[] { "QualeNia", "PCFaxReceive", "PCFaxRx", "BrSupportTools", "SoftwareUpdateNotification" })
                {
                    SetupCommonLib.HandleRegistry.DeleteLocalMachineRegistryKeyTree(InstallFixture.InstInfoKey + @"\Rendatix\" + feature, false);
                }

                // Other device records of the same model (other programs' runs) keep the model's versions.
                bool sameModelElsewhere = FendaTix.RemoveBrMfInfo.EnumrateModelIFKey().Exists(other => !string.Equals(other, key, StringComparison.OrdinalIgnoreCase)
                    && (string)InstallFixture.Get(InstallFixture.BrMfInfoKey + @"\" + other, "ModelName") == InstallFixture.ModelName);

                // Its log goes beside the installer's, as the device record's OEM_Brand is the maker's.
                string uninstallLog = Path.Combine(Path.GetDirectoryName(install.InstUILog), "Uninstall.log");
                // Counting the lines already present lets the check below look only at what this
                // uninstall appends; with no log yet the count is 0 and every line is examined.
                int logLines = File.Exists(uninstallLog) ? File.ReadAllLines(uninstallLog).Length : 0;

                // TextWriter.Null discards the console output, so only the log file and the
                // registry serve as evidence.
                UninstallExample.Program.Uninstall(key, "Rendatix", TextWriter.Null);

                Assert.Contains(File.ReadAllLines(uninstallLog).Skip(logLines), line => line.EndsWith("Uninstall " + key + " done"));
                Assert.False(File.Exists(launcher), "launcher file");
                Assert.False(InstallFixture.KeyExists(InstallFixture.BrMfInfoKey + @"\" + key), "BrMfInfo");
                Assert.False(InstallFixture.KeyExists(InstallFixture.InstInfoKey + @"\ModelList\Rendatix\" + key), "ModelList");
                // The model's AppVersion key must exist afterwards exactly when another record of
                // the model was found beforehand: true expects it kept, false expects it deleted.
                Assert.Equal(sameModelElsewhere, InstallFixture.KeyExists(InstallFixture.AppVersionKey + @"\" + InstallFixture.ModelName));
                // The PC-FAX package was installed before (no count recorded): its count stays at 0.
                Assert.Equal(0, InstallFixture.Get(InstallFixture.AppVersionKey + @"\Common\FXR", "InstallCount"));
            }
        }

        [Fact]
        public void TheModelsVersionsStayWhileAnotherRecordHasTheSameModel()
        {
            using (InstallFixture install = new InstallFixture())
            {
                install.SilentInstall("127.0.0.1");
                string networkKey = install.Param.modelIFKey;
                // Passing null instead of an address makes a second record, which the assertions
                // below expect under the model name.
                install.SilentInstall(null);

                // Only the network record is uninstalled; the model-named one must keep everything
                // the model shares.
                UninstallExample.Program.Uninstall(networkKey, "Rendatix", TextWriter.Null);

                Assert.False(InstallFixture.KeyExists(InstallFixture.BrMfInfoKey + @"\" + networkKey));
                Assert.True(InstallFixture.KeyExists(InstallFixture.BrMfInfoKey + @"\" + InstallFixture.ModelName));
                Assert.True(InstallFixture.KeyExists(InstallFixture.AppVersionKey + @"\" + InstallFixture.ModelName));
                Assert.True(InstallFixture.KeyExists(InstallFixture.InstInfoKey + @"\ModelList\Rendatix\" + InstallFixture.ModelName));
            }
        }
    }
}
