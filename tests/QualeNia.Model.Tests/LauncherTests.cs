/*
 * Integration tests of the QualeNia launcher model: device files, the registry memory of the
 * chosen device and tab, starting entries, logging and language texts. The constructor fills the
 * install folder into every .ini and clears the launcher's HKCU key, and Dispose clears it again,
 * so a test starts with no remembered choice. Some tests run QualeNia.exe under mono and read its
 * output; others call the ApplicationService singleton directly. KillWhere ends helper processes
 * found through /proc. Tests write real keys and files of the current user and machine and undo
 * them in finally blocks.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using QualeNia.Model;
using QualeNia.Model.SettingManagement;
using QualeNia.Model.SettingManagement.Entry;
using Xunit;

namespace QualeNia.Model.Tests
{
    /// <summary>
    /// The two device files of examples/QualeNia (written the way the installer writes them) lie beside
    /// QualeNia.Model.dll here; @INSTALLDIR@ stands for this folder.
    /// </summary>
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// The test output folder, where the .ini files and the programs under test lie.
        /// </summary>
        static readonly string dir = AppDomain.CurrentDomain.BaseDirectory;
        const string qualeNiaKey = @"SOFTWARE\Rendatix\QualeNia";
        const string installerKey = @"SOFTWARE\Rendatix\Rendatix MFL-Pro";

        public LauncherTests()
        {
            foreach (string ini in Directory.GetFiles(dir, "*.ini"))
            {
                // The file is rewritten in place, so after the first fill no marker is left and
                // later runs change nothing. TrimEnd('/') drops the trailing slash, e.g. "/x/bin/"
                // becomes "/x/bin", so joined paths get no double slash.
                File.WriteAllText(ini, File.ReadAllText(ini).Replace("@INSTALLDIR@", dir.TrimEnd('/')));
            }
            // With false as the second argument, a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(qualeNiaKey, false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(qualeNiaKey, false);
        }

        static string Launcher(string args)
        {
            // The program path is quoted so a folder with spaces stays one argument; args are
            // appended as given.
            var run = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "QualeNia.exe") + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output is read to the end before WaitForExit, since waiting first could block once
            // the child fills the redirected pipe.
            string output = run.StandardOutput.ReadToEnd();
            run.WaitForExit();
            return output;
        }

        /// <summary>Ends the processes whose command line holds the text.</summary>
        static void KillWhere(string commandLinePart)
        {
            // A process's cmdline file holds its arguments separated by NUL bytes, so text
            // spanning two arguments must use "\0", as in "--port\0" + port. Failures on vanished
            // processes, unreadable entries or non-numeric folder names are swallowed.
            foreach (string proc in Directory.GetDirectories("/proc"))
            {
                try { if (File.ReadAllText(proc + "/cmdline").Contains(commandLinePart)) Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill(); } catch { }
            }
        }

        [Fact]
        public void DeviceFilesGiveEachDeviceItsCategoriesAndEntries()
        {
            ApplicationService app = ApplicationService.GetInstance();
            app.AppInitialize();

            Assert.Equal(new[] { "DEV-NET1", "DEV-USB2" }, app.DeviceList.Select(d => d.ID).OrderBy(id => id));
            Device usb = app.DeviceList.Single(d => d.ID == "DEV-USB2");
            // Categories are ordered by Index, so the expected order follows 4, 5, 8.
            Assert.Equal(new[] { "PCFAX 4", "TOOL 5", "SUPPORT 8" }, usb.Categories.OrderBy(c => c.Index).Select(c => c.ID + " " + c.Index));
            IEntry ews = usb.Categories.Single(c => c.ID == "TOOL").Entries.Single(e => e.ID == "EWS");
            Assert.Equal(Path.Combine(dir, "ConnectToEWS.exe"), ews.Path);
            Assert.Equal("/Vid=04F9 /Pid=0001", ews.Arguments);
        }

        [Fact]
        public void ChosenDeviceAndTabAreRememberedAndUnlistedDevicesForgotten()
        {
            // Seeds a subkey for a device that no device file lists; after a launcher run it must
            // be gone.
            using (RegistryKey gone = Registry.CurrentUser.CreateSubKey(qualeNiaKey + @"\OLD-DEVICE"))
            {
                gone.SetValue("SelectionTargetCategory", "SCAN");
            }

            // The device ID is passed in lower case and compared ignoring case below. The second
            // run, with no arguments, prints what was remembered: "* DEV-USB2" marks the chosen
            // device and "5 TOOL (open)" the open tab with its index.
            Launcher("/Device=dev-usb2 /OpenTab=TOOL");
            string again = Launcher("");

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(qualeNiaKey))
            {
                Assert.Equal("DEV-USB2", (string)key.GetValue("SelectionTargetDevice"), ignoreCase: true);
                Assert.DoesNotContain(key.GetSubKeyNames(), n => n.Equals("OLD-DEVICE", StringComparison.OrdinalIgnoreCase));
            }
            Assert.Contains("* DEV-USB2", again);
            Assert.Contains("5 TOOL (open)", again);
        }

        [Fact]
        public void EntriesStartProgramsWithTheirArguments()
        {
            // Port 0 lets the system pick a free port. The listener is stopped at once so the
            // bridge can bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            IEntry program = EntryFactory.CreateObject("Bridge", Path.Combine(dir, "HttpToUsbBridge.exe") + " --port " + port);

            Assert.True(program.Run().Succeed);
            bool listening = false;
            // Polls up to 100 times, 100 ms apart (about 10 s), until a TCP connect succeeds.
            for (int i = 0; i < 100 && !listening; i++)
            {
                System.Threading.Thread.Sleep(100);
                try { new TcpClient("127.0.0.1", port).Close(); listening = true; } catch (SocketException) { }
            }
            // The bridge is ended before the assert, so a failed check does not leave it running.
            KillWhere("--port\0" + port);
            Assert.True(listening);
        }

        [Fact]
        public void FailedStartsComeBackAsTheCodeSays()
        {
            ApplicationService.GetInstance().AppInitialize();

            // A program that is not there is a failure too (see Execution.Run).
            Assert.False(EntryFactory.CreateObject("Tool", "/nowhere/tool.exe /x").Run().Succeed);
            // Anything else returns its exception, shown with the launch error text.
            RunResult file = EntryFactory.CreateObject("Guide", Path.Combine(dir, "no such guide.pdf")).Run();
            Assert.False(file.Succeed);
            Assert.IsType<Win32Exception>(file.Ex);
            Assert.Equal("The operation could not be completed. Check the device and the installation, then try again." +
                Environment.NewLine + "CODE : 30000", ErrorMessageService.Get(ErrorMessageService.ErrorType.FailedToLaunchEntry));
        }

        [Fact]
        public void EntryKindsFollowTheirKeyAndValue()
        {
            // Here the kind follows the key. MobileSetup gives MobileLink whatever the value is,
            // EWS gives Execution even with a URL, and Guide gives Unclassified.
            Assert.IsType<ScannerAndCamera>(EntryFactory.CreateObject("ScannerAndCameras", "control.exe /name Scanners"));
            Assert.IsType<MobileLink>(EntryFactory.CreateObject("MobileSetup", "anything"));
            Assert.IsType<WebLink>(EntryFactory.CreateObject("UsersGuide", "\"https://example.invalid/guide\""));
            // The surrounding quotes are stripped from the value.
            Assert.Equal("https://example.invalid/guide", EntryFactory.CreateObject("UsersGuide", "\"https://example.invalid/guide\"").Path);
            Assert.IsType<Execution>(EntryFactory.CreateObject("EWS", "http://STANDIN01"));
            Assert.IsType<Unclassified>(EntryFactory.CreateObject("Guide", "/manuals/guide.pdf"));
            // A quoted program path may hold spaces. Its quotes are removed, while quotes inside
            // the arguments stay.
            IEntry quoted = EntryFactory.CreateObject("Tool", "\"/opt/a b/tool.exe\" /model=\"X\"");
            Assert.Equal(("/opt/a b/tool.exe", "/model=\"X\""), (quoted.Path, quoted.Arguments));
            IEntry plain = EntryFactory.CreateObject("Tool", "/opt/tool.exe");
            // With no argument tail, Arguments is null, not an empty string.
            Assert.Equal(("/opt/tool.exe", (string)null), (plain.Path, plain.Arguments));
        }

        [Fact]
        public void UseOfAnEntryIsLoggedWithTheDevicesModelAndInterface()
        {
            // Registers the logging library and the FenmeVik program under BrApInfo, both the
            // WOW6432Node key and the plain one, then the model and interface of DEV-NET1 under
            // the installer key.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\Rendatix\BrApInfo").SetValue("BrBFLogN", Path.Combine(dir, "Lanranix.BfLog.Lib.Net.dll"));
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Rendatix\BrApInfo").SetValue("FenmeVik", Path.Combine(dir, "Lanranix.BfLog.FenmeVik.exe"));
            using (RegistryKey device = Registry.LocalMachine.CreateSubKey(installerKey + @"\BrMfInfo\DEV-NET1"))
            {
                device.SetValue("ModelName", "Stand-in MFP 1000");
                device.SetValue("Interface", "LAN");
            }
            KillWhere("Lanranix.BfLog.FenmeVik.exe");
            // A fresh GUID in the entry name lets the search below match only this run's line in a
            // log that may hold earlier ones.
            string entry = "Entry" + Guid.NewGuid().ToString("N");
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Contoso", "BfLog", "bflog.log");

            try
            {
                ApplicationService.GetInstance().Logging(entry, "DEV-NET1");
            }
            finally
            {
                // Keys are removed as soon as Logging returns or throws, before the log is polled.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\WOW6432Node\Rendatix\BrApInfo", false);
                Registry.LocalMachine.DeleteSubKeyTree(installerKey + @"\BrMfInfo\DEV-NET1", false);
            }

            string line = null;
            // Polls up to 300 times at 100 ms (about 30 s), taking the last line that names this
            // run's entry.
            for (int i = 0; i < 300 && line == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                line = File.Exists(log) ? File.ReadAllLines(log).LastOrDefault(l => l.Contains(entry)) : null;
            }
            // The collector serves every client of this user: end it, as before the test.
            KillWhere("Lanranix.BfLog.FenmeVik.exe");
            Assert.NotNull(line);
            Assert.Contains("\"ModelName\":\"Stand-in MFP 1000\"", line);
            // The stored Interface "LAN" is logged as "Network", not copied as is.
            Assert.Contains("\"Interface\":\"Network\"", line);
            Assert.Contains("\"common.device.installSet\":\"DEV-NET1\"", line);
        }

        [Fact]
        public void TextsComeInTheInstalledLanguageElseInEnglish()
        {
            ApplicationService app = ApplicationService.GetInstance();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(installerKey))
            {
                // The previous LangID is kept so the finally block can restore the machine's
                // setting.
                object before = key.GetValue("LangID");
                try
                {
                    // 1031 is the Windows language ID of German, and the text comes back German.
                    // 1041 (Japanese) gives English text below.
                    key.SetValue("LangID", 1031, RegistryValueKind.DWord);
                    app.AppInitialize();
                    Assert.StartsWith("Der Vorgang", app.LangResource["ErrMsg"]);

                    key.SetValue("LangID", 1041, RegistryValueKind.DWord);
                    app.AppInitialize();
                    Assert.StartsWith("The operation", app.LangResource["ErrMsg"]);
                }
                finally
                {
                    // If no value existed, it is deleted; otherwise the old value is written back.
                    if (before == null) key.DeleteValue("LangID", false); else key.SetValue("LangID", before);
                }
            }
        }
    }
}
