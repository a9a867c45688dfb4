/*
 * Runs BrBOCSwitch's Program.Main through reflection inside the test process. It checks both the
 * message boxes shown and the values left in a DeviceStandIn's table. The static constructor
 * points the registry at a fresh store for the run and writes LangID under SuiteKey. Each test
 * then starts the device with its own three OID values, writes a BrMfinfo record naming the
 * device's address or MAC, and calls RunMain with an answer function and a /Mfinfo argument.
 * RunMain sets the runtime's command-line arguments, answers boxes from a second thread, and
 * restores the arguments afterward. Value reads an OID's value back from the device's table file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BrBOCSwitch.Tests
{
    /// <summary>
    /// Runs BrBOCSwitch's own Program.Main in this process against the device stand-in (stubs/DeviceStandIn) on a free
    /// port (STANDIN_SNMP_PORT, read by the LorlaTix and DevConnectSNMP stand-ins), with the BrMfinfo record written
    /// the way the installer writes it, in a registry store of this test run (MONO_REGISTRY_PATH).
    /// </summary>
    public class BrBOCSwitchTests : IDisposable
    {
        const string SuiteKey = @"SOFTWARE\Rendatix\Rendatix MFL-Pro";
        const string Mac = "00:00:5E:00:53:01";
        /// <summary>
        /// These are the three OIDs that the program reads and writes. StartDevice and Value use
        /// them, and tests list their values in this order.
        /// </summary>
        const string MySora = "1.3.6.1.4.1.2435.2.4.3.2435.5.36.32.0";
        const string Boc = "1.3.6.1.4.1.2435.2.4.3.2435.5.44.3.1.5.1";
        const string BocOpe = "1.3.6.1.4.1.2435.2.4.3.2435.5.44.4.0";
        /// <summary>
        /// Program is looked up by name in the assembly that holds LangInfo. Main and
        /// GetCurrentSendInfomation are reached with NonPublic binding.
        /// </summary>
        static readonly Type program = typeof(LangInfo).Assembly.GetType("BrBOCSwitch.Program");

        static BrBOCSwitchTests()
        {
            string store = Path.Combine(Path.GetTempPath(), "BrBOCSwitch.Tests-registry");
            // Deleting the store makes each run start with no keys from an earlier run. The
            // variable is set before Registry is first used here.
            if (Directory.Exists(store)) Directory.Delete(store, true);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", store);
            // The static constructor runs once for the class, so LangID is written a single time
            // for all tests.
            Registry.LocalMachine.CreateSubKey(SuiteKey).SetValue("LangID", "0009");
        }

        readonly string dir = Path.Combine(Path.GetTempPath(), "BrBOCSwitch.Tests-" + Guid.NewGuid().ToString("N"));
        InstUI.Tests.DeviceStandIn device;

        public BrBOCSwitchTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            device?.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>Starts the device stand-in with the three setting OIDs (null leaves one out) and a MAC.</summary>
        void StartDevice(string mySora, string boc, string bocOpe)
        {
            // Besides the chosen values, the table always has a name entry and an interface MAC
            // entry whose bytes match Mac.
            var lines = new List<string>
            {
                "1.3.6.1.2.1.1.5.0 OCTET STRING \"STANDIN01\"",
                "1.3.6.1.2.1.2.2.1.6.1 OCTET STRING hex:00 00 5E 00 53 01",
            };
            if (mySora != null) lines.Add(MySora + " " + mySora);
            if (boc != null) lines.Add(Boc + " " + boc);
            if (bocOpe != null) lines.Add(BocOpe + " " + bocOpe);
            // The lambda ignores its argument and returns the whole table as newline-separated
            // lines.
            device = new InstUI.Tests.DeviceStandIn(dir, _ => string.Join("\n", lines));
        }

        static string Register(string ipAddress, string macAddress)
        {
            // The eight hex characters make each test's BrMfinfo key unique, since all tests of
            // the run share one registry store.
            string key = "TEST" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(SuiteKey + @"\BrMfinfo\" + key))
            {
                k.SetValue("NodeName", "");
                k.SetValue("IpAddress", ipAddress);
                k.SetValue("MacAddress", macAddress);
            }
            return key;
        }

        string Value(string oid)
        {
            // Returns the text after the OID and a space, such as "INTEGER 1", or null when the
            // OID has no line. The space after the OID stops it from matching a longer OID that
            // starts the same way.
            string line = File.ReadAllLines(device.Table).FirstOrDefault(l => l.StartsWith(oid + " "));
            return line == null ? null : line.Substring(oid.Length + 1);
        }

        static string Text(string key)
        {
            return new LangResource().GetResource(key);
        }

        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// Runs Program.Main as "BrBOCSwitch.exe args" (the runtime's command line is set for the call), answering each
        /// message box with the button that answer names (null: closed), and returns the texts of the boxes.
        /// </summary>
        static List<string> RunMain(Func<string, string> answer, params string[] args)
        {
            // Saved so that the finally block can give the runtime back the host's own arguments.
            string[] hostArgs = Environment.GetCommandLineArgs();
            var shown = new List<string>();
            bool done = false;
            // The background thread polls the open forms every 50 ms until done is set. Because it
            // is a background thread, it cannot keep the process alive.
            var closer = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Message boxes are recognised by a private msgbox_text field. Forms
                        // without that field, or forms not yet visible, are skipped until the next
                        // pass.
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null && form.IsHandleCreated && form.Visible)
                        {
                            // Invoke runs the read and the click on the form's own UI thread.
                            // shown is read only after Join.
                            form.Invoke(new Action(() =>
                            {
                                string message = (string)text.GetValue(form);
                                shown.Add(message);
                                // For example, when answer returns "No" on a Yes/No box, the No
                                // button is clicked.
                                Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer(message));
                                if (button != null) button.PerformClick(); else form.Close();
                            }));
                        }
                    }
                    Thread.Sleep(50);
                }
            }) { IsBackground = true };
            closer.Start();
            // The count includes the program name, so "/Mfinfo=KEY" gives 2. With args null, Main
            // sees the host's own arguments, as WithoutMfinfoTheDeviceIsNotFound uses.
            if (args != null) mono_runtime_set_main_args(args.Length + 1, new[] { "BrBOCSwitch.exe" }.Concat(args).ToArray());
            try
            {
                // Main is invoked with no parameters, so it can see only the arguments set through
                // mono_runtime_set_main_args.
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                // This runs even if Main throws. done is set before Join so that the closer leaves
                // its loop after its current pass.
                if (args != null) mono_runtime_set_main_args(hostArgs.Length, hostArgs);
                Volatile.Write(ref done, true);
                closer.Join();
            }
            return shown;
        }

        [Fact]
        public void SettingOffIsEnabledAfterYes()
        {
            StartDevice("INTEGER 1", "INTEGER 0", "INTEGER 0");
            string key = Register("127.0.0.1", Mac);

            List<string> boxes = RunMain(m => "Yes", "/Mfinfo=" + key);

            Assert.Equal(new[] { Text(LangResource.OpenConstants.EnableMsg) }, boxes);
            // A setting that is off (Boc 0) answered with Yes turns all three values to "INTEGER
            // 1".
            Assert.Equal(new[] { "INTEGER 1", "INTEGER 1", "INTEGER 1" }, new[] { Value(MySora), Value(Boc), Value(BocOpe) });
        }

        [Fact]
        public void NoWritesNothing()
        {
            StartDevice("INTEGER 0", "INTEGER 1", "INTEGER 0");
            string key = Register("127.0.0.1", Mac);

            // The lower-case "/mfinfo" must still be recognised, and answering No must leave every
            // value unchanged.
            List<string> boxes = RunMain(m => "No", "/mfinfo=" + key);

            Assert.Equal(new[] { Text(LangResource.OpenConstants.EnableMsg) }, boxes);
            Assert.Equal(new[] { "INTEGER 0", "INTEGER 1", "INTEGER 0" }, new[] { Value(MySora), Value(Boc), Value(BocOpe) });
        }

        [Fact]
        public void SettingOnIsDisabledAfterYesAndMySoraStays()
        {
            StartDevice("INTEGER 1", "INTEGER 0", "INTEGER 1");
            string key = Register("127.0.0.1", Mac);

            List<string> boxes = RunMain(m => "Yes", "/Mfinfo=" + key);

            Assert.Equal(new[] { Text(LangResource.OpenConstants.DisableMsg) }, boxes);
            // Turning the setting off sets Boc and BocOpe to 0, while MySora keeps "INTEGER 1".
            Assert.Equal(new[] { "INTEGER 1", "INTEGER 0", "INTEGER 0" }, new[] { Value(MySora), Value(Boc), Value(BocOpe) });
        }

        [Fact]
        public void WithoutMfinfoTheDeviceIsNotFound()
        {
            Assert.Equal(new[] { Text(LangResource.OpenConstants.NotFoundMsg) }, RunMain(m => "OK", null));
        }

        [Fact]
        public void AKeyWithoutRecordIsNotFound()
        {
            Assert.Equal(new[] { Text(LangResource.OpenConstants.NotFoundMsg) }, RunMain(m => "OK", "/Mfinfo=NOSUCHKEY"));
        }

        [Fact]
        public void AReadErrorIsShownWithTheFunction()
        {
            // With no MySora line the read fails, so no question box appears, only the error box
            // with the function name and -200.
            StartDevice(null, "INTEGER 0", "INTEGER 0");
            string key = Register("127.0.0.1", Mac);

            List<string> boxes = RunMain(m => "OK", "/Mfinfo=" + key);

            Assert.Equal(new[] { Text(LangResource.OpenConstants.SendErrMsg) + Environment.NewLine + "[GetCurrentSendInfomation : -200]" }, boxes);
        }

        [Fact]
        public void AWriteErrorIsShownAndTheOtherWritesGoOn()
        {
            // BOC_OPE reads as a number, but the device refuses an INTEGER for it (badValue, 3)
            StartDevice("INTEGER 1", "INTEGER 0", "Gauge 0");
            string key = Register("127.0.0.1", Mac);

            // Yes answers the enable question, and OK closes the error box that follows.
            List<string> boxes = RunMain(m => m == Text(LangResource.OpenConstants.EnableMsg) ? "Yes" : "OK", "/Mfinfo=" + key);

            Assert.Equal(new[] { Text(LangResource.OpenConstants.EnableMsg),
                Text(LangResource.OpenConstants.SendErrMsg) + Environment.NewLine + "[SetRequest(BOCOpeHistoryEnable) : 3]" }, boxes);
            // The write to BocOpe fails with status 3, yet Boc is still switched to "INTEGER 1".
            Assert.Equal(new[] { "INTEGER 1", "INTEGER 1", "Gauge 0" }, new[] { Value(MySora), Value(Boc), Value(BocOpe) });
        }

        [Fact]
        public void ADeviceWithoutBocOpeIsStillSwitched()
        {
            StartDevice("INTEGER 1", "INTEGER 0", null);
            string key = Register("127.0.0.1", Mac);

            List<string> boxes = RunMain(m => "Yes", "/Mfinfo=" + key);

            Assert.Equal(new[] { Text(LangResource.OpenConstants.EnableMsg) }, boxes);
            // Only two values are checked, because BocOpe has no line and Value would return null
            // for it.
            Assert.Equal(new[] { "INTEGER 1", "INTEGER 1" }, new[] { Value(MySora), Value(Boc) });
        }

        [Fact]
        public void AUsbDeviceIsFoundByItsMacAndSwitched()
        {
            StartDevice("INTEGER 0", "INTEGER 0", "INTEGER 0");
            // With an empty IpAddress and a lower-case MAC, the program must still match the
            // device, whose table holds the MAC bytes in upper case.
            string key = Register("", Mac.ToLowerInvariant());

            List<string> boxes = RunMain(m => "Yes", "/Mfinfo=" + key);

            Assert.Equal(new[] { Text(LangResource.OpenConstants.EnableMsg) }, boxes);
            Assert.Equal(new[] { "INTEGER 1", "INTEGER 1", "INTEGER 1" }, new[] { Value(MySora), Value(Boc), Value(BocOpe) });
        }

        /// <summary>GetCurrentSendInfomation: BOC_OPE may be missing (NoSuchError); any other BOC_OPE read error fails.</summary>
        [Theory]
        [InlineData("INTEGER 1", "INTEGER 1", null, 1, 0)]
        [InlineData("INTEGER 1", "INTEGER 1", "OCTET STRING \"x\"", 0, -200)]
        public void CurrentSettingRules(string mySora, string boc, string bocOpe, int setting, int status)
        {
            StartDevice(mySora, boc, bocOpe);

            // Called directly with the address, it returns (setting, status). The first row gives
            // (1, 0) with BocOpe missing; the second gives (0, -200) when BocOpe holds a string.
            var result = (Tuple<int, int>)program.GetMethod("GetCurrentSendInfomation", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { "127.0.0.1" });

            Assert.Equal(Tuple.Create(setting, status), result);
        }
    }
}
