/*
 * Tests SearchDeviceLib's network search and the MIB.LorlaTix cloud-setting calls against a
 * DeviceStandIn. xUnit creates a class instance per test, so the constructor makes a fresh temp
 * folder. A test that needs the device calls StartDevice, optionally editing the table first, and
 * Dispose stops the device before deleting the folder. One test also drives a silent install
 * through InstallFixture, and one sets LC_ALL and restores it in finally.
 */
using System;
using System.IO;
using System.Linq;
using SearchDeviceLib;
using Xunit;

namespace InstUI.Tests
{
    /// <summary>
    /// The installer's device jobs against the printer stand-in: the network search of the device select
    /// page (SearchDeviceLib over the DevConnectSNMP stand-in) and the cloud-service (BOC) setting read and
    /// written through MIB.LorlaTix (LorlaTix stand-in).
    /// </summary>
    public sealed class DeviceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "instui-device-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null until StartDevice; tests that never start a device rely on the null check in
        /// Dispose.
        /// </summary>
        private DeviceStandIn device;
        /// <summary>
        /// The model list file beside SearchDeviceLib's assembly; both search calls take its path.
        /// </summary>
        private readonly string modelFile = Path.Combine(Path.GetDirectoryName(typeof(SearchDevice).Assembly.Location), "modellist.dat");

        public DeviceTests()
        {
            Directory.CreateDirectory(folder);
        }

        private void StartDevice(Func<string, string> edit = null)
        {
            device = new DeviceStandIn(folder, edit);
        }

        public void Dispose()
        {
            if (device != null)
            {
                device.Dispose();
            }
            // Runs after the device process has exited, because DeviceStandIn.Dispose waits for
            // it.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void NetworkSearchListsTheDeviceOfAListedModel()
        {
            StartDevice();

            // Single() fails the test if the search finds zero devices or more than one.
            DeviceInfo found = SearchDevice.EnumrateDevice(modelFile, true, ConnectType.LAN, 1, false).Single();

            Assert.Equal("Stand-in MFP 1000", found.modelName);
            Assert.Equal("127.0.0.1", found.ipAddress);
            Assert.Equal("STANDIN01", found.nodeName);
            // Compared ignoring case, so either case of hex letters in the MAC passes.
            Assert.Equal("00:00:5E:00:53:01", found.macAddress, StringComparer.OrdinalIgnoreCase);
            Assert.Equal("127.0.0.1", SearchDevice.SearchSpecifiedDevice(modelFile, "127.0.0.1", ConnectType.NETWORK).ipAddress);
        }

        [Fact]
        public void NetworkSearchLeavesOutModelsTheInstallerDoesNotList()
        {
            // Renames the model in the table so it no longer matches the model list; the search
            // must then leave the device out.
            StartDevice(content => content.Replace("\"Stand-in MFP 1000\"", "\"Other MFP 2000\""));

            Assert.Empty(SearchDevice.EnumrateDevice(modelFile, true, ConnectType.LAN, 1, false));
            // SearchSpecifiedDevice still returns an object, but its model name is null.
            Assert.Null(SearchDevice.SearchSpecifiedDevice(modelFile, "127.0.0.1", ConnectType.NETWORK).modelName);
        }

        [Fact]
        public void EasySetupReadsTheCloudSupportAndTheLauncherGetsBrBOCSwitch()
        {
            StartDevice();
            using (InstallFixture install = new InstallFixture())
            {
                // DeviceSelectViewModel.SilentPage for /EasySetup on a network device
                install.BeforeFeatures = () =>
                {
                    // BocParamInitialize runs first, then the device's BOC support value is read
                    // by reference into Param.bocSupport, before any feature is installed.
                    install.Param.BocParamInitialize();
                    MIB.LorlaTix.GetRequest("127.0.0.1", MIB.LorlaTix.MIB_BOC_SUPPORT, ref install.Param.bocSupport);
                };

                // 0 means no feature install returned 20 or threw; see SilentInstall.
                Assert.Equal(0, install.SilentInstall("127.0.0.1", true));

                string key = install.Param.modelIFKey;
                SetupCommonLib.IniFile launcher = new SetupCommonLib.IniFile(Path.Combine(install.QualeNiaFolder, key + ".ini"));
                // The model's launcher ini must hold the tool path followed by an /Mfinfo= switch
                // that quotes the model key.
                Assert.Equal(Path.Combine(install.Root, "BrSupportTools", "BrBOCSwitch.exe") + " /Mfinfo=\"" + key + "\"", launcher["TOOL", "BrBOCSwitch"]);
            }
        }

        [Theory]
        [InlineData("en_US.UTF-8", true)]
        [InlineData("fr_CA.UTF-8", false)]
        [InlineData("C", false)]
        public void TheCloudSettingIsOfferedOnExceptInCanadaOrAnUnknownNation(string locale, bool expected)
        {
            // LC_ALL is process-wide, so its old value is restored in finally.
            string saved = Environment.GetEnvironmentVariable("LC_ALL");
            Environment.SetEnvironmentVariable("LC_ALL", locale);
            try
            {
                UiInfoLib.UiSelectedParameter param = new UiInfoLib.UiSelectedParameter();
                param.BocParamInitialize();
                // In every case the value after SetMibSetParam is the opposite of the one after
                // BocParamInitialize.
                Assert.Equal(expected, param.setParam);
                param.SetMibSetParam();
                Assert.Equal(!expected, param.setParam);
            }
            finally
            {
                Environment.SetEnvironmentVariable("LC_ALL", saved);
            }
        }

        [Fact]
        public void NoDestinationGivesInternalErrorWithoutAsking()
        {
            int data = MIB.LorlaTix.INIT_VALUE;
            // A null destination returns InternalError, cast to int for the comparison, and leaves
            // data at INIT_VALUE.
            Assert.Equal((int)MIB.LorlaTix.ReturnCode.InternalError, MIB.LorlaTix.GetRequest(null, MIB.LorlaTix.MIB_BOC_ENABLE, ref data));
            Assert.Equal(MIB.LorlaTix.INIT_VALUE, data);
        }
    }
}
