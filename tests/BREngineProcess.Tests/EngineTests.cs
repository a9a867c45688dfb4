/*
 * Runs BREngineProcess.exe under mono as a child process and checks the lines it prints on
 * standard output. A copy of /bin/sleep runs under the name PCFAXRX so that the engine finds a
 * front end. Each test starts the engine through Start or StartLan, waits with WaitLine for an
 * expected line in the shared lines list, and reads later lines by index. A FaxDevice supplies the
 * IP given to the engine, takes commands such as "fax", and keeps a Log of what it received.
 * UserSetting.xml under common application data is saved in the constructor and put back or
 * deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using LorroRio.Tests;
using Xunit;

namespace BREngineProcess.Tests
{
    /// <summary>
    /// The engine as its front end runs it: a process named PCFAXRX is up, the engine gets the 13
    /// arguments and writes its lines to the pipe (under Mono its standard output, handle "1").
    /// </summary>
    [Collection("engine")]
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own scratch folder and
        /// its own fake front end.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
        private readonly string userSetting = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PCFaxRx", "UserSetting.xml");
        /// <summary>
        /// Holds the file's text from before the test, or null when there was no file, so that
        /// Dispose can return the machine to that state.
        /// </summary>
        private readonly string savedUserSetting;
        /// <summary>
        /// The engine's output-reader thread adds to this list while the test thread reads it, so
        /// every access takes a lock on the list.
        /// </summary>
        private readonly List<string> lines = new List<string>();
        private readonly FaxDevice device = new FaxDevice();
        private Process frontEnd;
        private Process engine;

        public EngineTests()
        {
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(Path.GetDirectoryName(userSetting));
            savedUserSetting = File.Exists(userSetting) ? File.ReadAllText(userSetting) : null;
            // A test starts with no SaveFolder unless it calls UseSaveFolder. File.Delete does
            // nothing when the file is absent.
            File.Delete(userSetting);
            // Stands for the front end: the engine looks for a process of that name.
            string fake = Path.Combine(dir, "PCFAXRX");
            // The copy gives a real process named PCFAXRX. The argument 600 keeps it alive for 600
            // seconds, and FrontEndGoingAwayEndsTheEngineWithEnd2 kills it on purpose.
            File.Copy("/bin/sleep", fake);
            Process.Start("chmod", "+x \"" + fake + "\"").WaitForExit();
            frontEnd = Process.Start(new ProcessStartInfo(fake, "600") { UseShellExecute = false });
        }

        private void Start(params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BREngineProcess.exe");
            // Each argument is wrapped in double quotes so that a path containing spaces reaches
            // the engine as a single argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
            };
            engine = Process.Start(info);
            // The handler is attached before BeginOutputReadLine so that no line is missed. A null
            // Data marks the end of the stream and is not stored.
            engine.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            engine.BeginOutputReadLine();
        }

        private void StartLan(string folder, bool receiveOn)
        {
            // The engine receives thirteen arguments. The sixth is the device IP, the seventh is
            // the folder, and the twelfth turns receiving on or off; the rest stay fixed.
            Start("1", "0", "lan", "MFC-STANDIN", "null", device.Ip, folder, "2", "0", "0", "TESTPC", receiveOn ? "true" : "false", "0");
        }

        /// <summary>
        /// Polls every 50 ms and returns the index of the line's first occurrence. For example, if
        /// "4003" was the third line printed, it returns 2. On timeout it throws with all lines so
        /// far joined by " | ".
        /// </summary>
        private int WaitLine(string line, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                lock (lines)
                {
                    int index = lines.IndexOf(line);
                    if (index >= 0)
                    {
                        return index;
                    }
                }
                Thread.Sleep(50);
            }
            lock (lines)
            {
                throw new TimeoutException("no " + line + " in: " + string.Join(" | ", lines));
            }
        }

        private string Line(int index)
        {
            lock (lines)
            {
                return lines[index];
            }
        }

        private void UseSaveFolder(string folder)
        {
            new XDocument(new XElement("UserSetting", new XElement("Share", new XElement("User", new XAttribute("SaveFolder", folder))))).Save(userSetting);
        }

        [Fact]
        public void ReceiveOnPrints4003AndTheDeviceIp()
        {
            StartLan(dir, true);
            int at = WaitLine("4003", 30000);
            // Gives the engine time to print the line after 4003, because Line throws if that
            // index has not arrived yet.
            Thread.Sleep(200);
            Assert.Equal(device.Ip, Line(at + 1));
        }

        [Fact]
        public void FaxPrintsStartThenEndWithItsNineLinesAndStoresThePages()
        {
            string folder = Path.Combine(dir, "received");
            UseSaveFolder(folder);
            // The arguments name a different folder from UserSetting.xml. The check on nine[8]
            // therefore shows that the SaveFolder from UserSetting.xml is the one used.
            StartLan(Path.Combine(dir, "args-folder"), true);
            WaitLine("4003", 30000);
            device.Command("fax");
            int start = WaitLine("START", 30000);
            int end = WaitLine("END", 30000);
            Thread.Sleep(500);
            Assert.True(start < end);
            // These are the nine lines after END, read by position. Index 5 is not checked.
            string[] nine = Enumerable.Range(end + 1, 9).Select(Line).ToArray();
            Assert.Equal("202612131205", nine[0]);
            Assert.Equal("0312345678", nine[1]);
            Assert.Equal("Stand-in Office", nine[2]);
            Assert.Equal("202612131205_002.tif", nine[3]);
            Assert.Equal("2", nine[4]);
            Assert.Equal("1,1,", nine[7]);
            Assert.Equal(folder, nine[8]);
            string[] pages = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "202612131205_001.tif", "202612131205_002.tif" }, pages);
            // The seventh line must equal the total size in bytes of the page files stored in the
            // folder.
            Assert.Equal(long.Parse(nine[6]), pages.Sum(p => new FileInfo(Path.Combine(folder, p)).Length));
        }

        [Fact]
        public void ReceiveOffPrints4004()
        {
            StartLan(dir, false);
            WaitLine("4004", 30000);
            Assert.Contains("AT+BRFAXRECEIVEOFF1", device.Log);
        }

        [Theory]
        [InlineData("/proc", "3005")]
        [InlineData("/proc/no/folder", "3006")]
        public void SaveFolderThatCannotBeWrittenStopsTheFax(string folder, string code)
        {
            // Runs twice. /proc exists but cannot take new files, and /proc/no/folder cannot be
            // created. Each case must print its own code and must never reach END.
            UseSaveFolder(folder);
            StartLan(dir, true);
            WaitLine("4003", 30000);
            device.Command("fax");
            WaitLine(code, 30000);
            lock (lines)
            {
                Assert.DoesNotContain("END", lines);
            }
        }

        [Fact]
        public void WrongArgumentCountStartsNothing()
        {
            // Only twelve arguments are given. The engine must exit on its own, and the 3 s pause
            // lets any late request reach the device before its Log is checked for SNMP.
            Start("1", "0", "lan", "MFC-STANDIN", "null", device.Ip, dir, "2", "0", "0", "TESTPC", "true");
            Assert.True(engine.WaitForExit(20000));
            Thread.Sleep(3000);
            Assert.DoesNotContain("SNMP", device.Log);
        }

        [Fact]
        public void FrontEndGoingAwayEndsTheEngineWithEnd2()
        {
            StartLan(dir, true);
            WaitLine("4003", 30000);
            // Killing the fake front end must make the engine print END2 and then exit.
            frontEnd.Kill();
            WaitLine("END2", 10000);
            Assert.True(engine.WaitForExit(10000));
        }

        public void Dispose()
        {
            // engine is null when a test never called Start. An InvalidOperationException from a
            // process with nothing attached is ignored so that cleanup goes on.
            foreach (Process process in new[] { engine, frontEnd })
            {
                try
                {
                    if (process != null && !process.HasExited)
                    {
                        process.Kill();
                        process.WaitForExit(5000);
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            device.Dispose();
            if (savedUserSetting != null)
            {
                File.WriteAllText(userSetting, savedUserSetting);
            }
            else
            {
                File.Delete(userSetting);
            }
        }
    }

    /// <summary>
    /// Tests in this collection run one at a time, because each of them writes or deletes the same
    /// UserSetting.xml.
    /// </summary>
    [CollectionDefinition("engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
