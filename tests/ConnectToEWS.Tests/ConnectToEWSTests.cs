/*
 * Drives the program's non-public static methods by reflection against a separately started
 * HTTP-to-USB bridge process, and checks which message boxes appear. BridgeFixture is created once
 * for the test class. It copies the bridge executable to the fixed path the client checks, starts
 * the bridge on a free port and keeps its output lines in Log, which tests read under a lock. Call
 * picks a method by name, argument count and first argument type. MessageBoxes runs an action
 * while a background thread records and closes each message form it finds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ConnectToEWS.Tests
{
    /// <summary>Starts the bridge stand-in where the client looks for it, on the first free bridge port.</summary>
    public class BridgeFixture : IDisposable
    {
        /// <summary>
        /// Absolute path the client looks at; AbsentBridgeShowsThatItIsNotInstalled moves this file
        /// aside to make the bridge look uninstalled.
        /// </summary>
        public const string BridgePath = "/Library/Printers/Contoso/Utilities/Server/HttpToUsbBridge.app/Contents/MacOS/HttpToUsbBridge";
        public readonly Process Bridge;
        public readonly List<string> Log = new List<string>();
        /// <summary>
        /// True only when the constructor copied the file in, so Dispose deletes only what this
        /// fixture created.
        /// </summary>
        readonly bool installed;

        public BridgeFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            if (!File.Exists(BridgePath))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(BridgePath));
                File.Copy(Path.Combine(dir, "HttpToUsbBridge"), BridgePath);
                installed = true;
            }
            // Tries 50000, 50010, … up to 50990 and takes the first port a loopback listener can
            // bind.
            int port = Enumerable.Range(0, 100).Select(i => 50000 + i * 10).First(IsFree);
            Bridge = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "HttpToUsbBridge.exe") + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var ready = new ManualResetEventSlim();
            // The first output line, whatever it says, counts as the sign that the bridge is up;
            // every line is also kept in Log for the tests to search.
            Bridge.OutputDataReceived += (s, e) => { lock (Log) Log.Add(e.Data); ready.Set(); };
            Bridge.BeginOutputReadLine();
            // Blocks until that first line arrives or 30 seconds pass, whichever is sooner.
            ready.Wait(TimeSpan.FromSeconds(30));
        }

        static bool IsFree(int port)
        {
            // Binding and at once releasing a loopback listener probes the port; a SocketException
            // means something already holds it.
            try { var l = new TcpListener(IPAddress.Loopback, port); l.Start(); l.Stop(); return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            // Ends the bridge process, and removes the executable only if this fixture put it
            // there.
            Bridge.Kill();
            if (installed) File.Delete(BridgePath);
        }
    }

    public class ConnectToEWSTests : IClassFixture<BridgeFixture>
    {
        /// <summary>
        /// Loaded once for the class; every method under test is a non-public static of this type.
        /// </summary>
        static readonly Type program = Assembly.Load("ConnectToEWS").GetType("ConnectToEWS.Program");
        readonly BridgeFixture bridge;

        public ConnectToEWSTests(BridgeFixture bridge)
        {
            this.bridge = bridge;
        }

        static object Call(string method, params object[] args)
        {
            // Overloads are told apart by parameter count and the runtime type of the first
            // argument. For example, Call("GetErrorMessage", id, null) selects the two-parameter
            // overload whose first parameter is string.
            MethodInfo m = program.GetMethods(BindingFlags.NonPublic | BindingFlags.Static)
                .First(e => e.Name == method && e.GetParameters().Length == args.Length && (args.Length == 0 || e.GetParameters()[0].ParameterType == args[0].GetType()));
            // Rethrows the inner exception with its own stack trace, so Record.Exception and
            // Assert.Throws see the program's exception and not TargetInvocationException. The
            // bare throw after it is never reached.
            try { return m.Invoke(null, args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
        }

        /// <summary>Runs the action and returns the title and text of each message box it shows, closing it.</summary>
        static List<string> MessageBoxes(Action action)
        {
            var shown = new List<string>();
            bool done = false;
            var closer = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Only forms with a private msgbox_text field count as message boxes; any
                        // other open form is left alone.
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null && form.IsHandleCreated && form.Visible)
                        {
                            // Reading the text and closing the form run on the form's UI thread
                            // through Invoke; closing it lets an action waiting on the box go on.
                            form.Invoke(new Action(() => { shown.Add(form.Text + "|" + text.GetValue(form)); form.Close(); }));
                        }
                    }
                    // Polls every 50 ms until the action has finished.
                    Thread.Sleep(50);
                }
            }) { IsBackground = true };
            closer.Start();
            try { action(); }
            finally { Volatile.Write(ref done, true); closer.Join(); }
            return shown;
        }

        static string Text(string id)
        {
            // Passes no error code, so the result is only the looked-up resource text, as the last
            // test checks.
            return (string)Call("GetErrorMessage", id, null);
        }

        [Fact]
        public void KnownDeviceHasItsWebPageOpened()
        {
            string log = Path.GetTempFileName();
            // The xdg-open found first on the PATH set below is expected to record the URL it
            // receives in this file, which is read back after the call.
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../../stubs/xdg-open")) + ":" + Environment.GetEnvironmentVariable("PATH"));

            Exception thrown = null;
            // The exception is recorded rather than thrown, so the bridge log and the opened URL
            // can still be checked.
            List<string> boxes = MessageBoxes(() => thrown = Record.Exception(() => Call("LaunchEWS", "04F9", "0001")));

            Assert.Empty(boxes);
            // The bridge's own log line shows that the client asked for this VID and PID and got
            // 200 back.
            lock (bridge.Log) Assert.Contains(bridge.Log, l => l.EndsWith("GetDeviceUrl/VID_04F9&PID_0001 -> HTTP/1.1 200 OK"));
            if (thrown == null)
            {
                Assert.Equal("http://localhost:60000", File.ReadAllText(log).Trim());
            }
            else
            {
                // Mono 6.8 on aarch64 finds xdg-open but never starts it: Process.Start(url) fails there.
                Assert.IsType<Win32Exception>(thrown);
                Assert.Contains("Process.Start", thrown.StackTrace);
            }
        }

        [Fact]
        public void MissingVidOrPidShowsTheErrorWithCode40100()
        {
            // The parameterless Main is called, so neither a VID nor a PID is given.
            List<string> boxes = MessageBoxes(() => Call("Main"));

            Assert.Equal(new[] { "Web Based Management|The operation could not be completed. Check the device and the installation, then try again." +
                Environment.NewLine + "CODE : 40100" }, boxes);
        }

        /// <summary>
        /// Each PID makes the bridge fail in its own way. The expected text comes from the same
        /// GetErrorMessage the program uses, so only the chosen id and code are under test.
        /// LaunchEWS still returns Success after showing the box.
        /// </summary>
        [Theory]
        [InlineData("0401", "EWS_ConnectErr", null)]
        [InlineData("0409", "ErrMsg", "40020")]
        [InlineData("9999", "ErrMsg", "40010")]
        public void EachBridgeFailureShowsItsOwnMessage(string pid, string id, string code)
        {
            object result = null;
            List<string> boxes = MessageBoxes(() => result = Call("LaunchEWS", "04F9", pid));

            Assert.Equal(new[] { "Web Based Management|" + (string)Call("GetErrorMessage", id, code) }, boxes);
            Assert.Equal(HttpToUsbBridgeClient.BridgeClient.ResultCode.Success, result);
        }

        [Fact]
        public void ResetSessionIsReturnedForARetryWithoutAMessage()
        {
            object result = null;
            List<string> boxes = MessageBoxes(() => result = Call("LaunchEWS", "04F9", "0600"));

            Assert.Empty(boxes);
            // RequestFailed hands the retry back to the caller, and no box is shown for it.
            Assert.Equal(HttpToUsbBridgeClient.BridgeClient.ResultCode.RequestFailed, result);
        }

        [Fact]
        public void AbsentBridgeShowsThatItIsNotInstalled()
        {
            string aside = BridgeFixture.BridgePath + ".aside";
            // The finally block moves the file back so the other tests sharing the fixture still
            // find the bridge.
            File.Move(BridgeFixture.BridgePath, aside);
            try
            {
                List<string> boxes = MessageBoxes(() => Call("LaunchEWS", "04F9", "0001"));
                Assert.Equal(new[] { "Web Based Management|The HTTP-over-USB bridge is not installed." }, boxes);
            }
            finally
            {
                File.Move(aside, BridgeFixture.BridgePath);
            }
        }

        [Fact]
        public void ResourceTextsKeepUnknownIdsAndTurnBackslashNIntoLineBreaks()
        {
            // An id with no resource comes back unchanged as its own text.
            Assert.Equal("NoSuchId", Text("NoSuchId"));
            // The resource's literal backslash-n is turned into Environment.NewLine.
            Assert.Equal("Could not connect to the machine." + Environment.NewLine + "Check the USB connection.", Text("EWS_ConnectErr"));
        }
    }
}
