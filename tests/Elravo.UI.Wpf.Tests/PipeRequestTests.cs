/*
 * Runs the request pipe end to end inside the test process. The constructor initializes the core
 * app and the push workflow manager, hooks RequestParser to the pipe server and starts it. Dispose
 * stops the server, unhooks the handler and empties the device history. Each test first starts
 * ListenForStates, which owns the notify pipe and collects PushScanState messages until one that
 * is not Wait. It then sends a request frame with SendFrame and awaits the collected states. The
 * shared collection runs these tests one at a time, because they use process-wide singletons such
 * as the device history, settings and the workflow queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Log;
using Elravo.Functions.WF;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Shared.Wpf;
using Elravo.UI.Wpf.PushScan;
using Xunit;

namespace Elravo.UI.Wpf.Tests
{
    [CollectionDefinition("Elravo", DisableParallelization = true)]
    public class ElravoCollection
    {
    }

    /// <summary>
    /// The request pipe as App.OnStartup joins it: SHCNamedPipeServer with RequestParser as handler, the
    /// MvvmCross core initialized and push workflows enabled. The requester's side is played here: it
    /// writes a raw frame and serves the notify pipe that the app answers on.
    /// </summary>
    [Collection("Elravo")]
    public class PipeRequestTests : IDisposable
    {
        private const string ScanToImage = "{a6c5a715-8c6e-11d2-977a-0000f87a926f}";

        public PipeRequestTests()
        {
            new Elravo.UI.Core.App().Initialize();
            PushWorkflowManager.Instance.Initialize();
            // The handler is attached before the server starts, so a frame cannot arrive with
            // nothing to handle it.
            SHCNamedPipeServer.DataReceived += RequestParser.CommandRequestEvent;
            SHCNamedPipeServer.InitializeServer("iPSReceiveRequestCommandPipe_YA", ThreadPriority.Normal);
        }

        public void Dispose()
        {
            // Undoes the constructor in reverse order; clearing the history keeps devices added by
            // one test out of the next.
            SHCNamedPipeServer.TerminateServer();
            SHCNamedPipeServer.DataReceived -= RequestParser.CommandRequestEvent;
            ApplicationService.Instance.DeviceManager.DeviceHistoryList.Clear();
        }

        /// <summary>
        /// Frame layout is a 4-byte type, a 4-byte payload length, then the payload, with integers
        /// in the machine's byte order from BitConverter. For example, a 10-byte payload makes an
        /// 18-byte frame. Disposing the client right after Flush ends the connection.
        /// </summary>
        private static void SendFrame(SHCNamedPipeDataType type, byte[] data)
        {
            using (var client = new NamedPipeClientStream(".", "iPSReceiveRequestCommandPipe_YA", PipeDirection.InOut))
            {
                client.Connect(10000);
                var frame = new MemoryStream();
                frame.Write(BitConverter.GetBytes((int)type), 0, 4);
                frame.Write(BitConverter.GetBytes(data.Length), 0, 4);
                frame.Write(data, 0, data.Length);
                client.Write(frame.ToArray(), 0, (int)frame.Length);
                client.Flush();
            }
        }

        /// <summary>Serves the notify pipe and collects states until an end state or the timeout.</summary>
        private static Task<List<PushScanState>> ListenForStates()
        {
            // Set once the server pipe exists, so the caller sends its request only after the app
            // has a notify pipe to answer on.
            var ready = new ManualResetEventSlim();
            var task = Task.Run(() =>
            {
                var states = new List<PushScanState>();
                var deadline = DateTime.UtcNow.AddSeconds(30);
                // Allows one instance at a time; each message from the app comes on its own
                // connection, which is read once and then disconnected.
                using (var server = new NamedPipeServerStream("iPSNotifyEventPipe_YA", PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                {
                    ready.Set();
                    while (DateTime.UtcNow < deadline)
                    {
                        var wait = server.BeginWaitForConnection(null, null);
                        // Gives up when no connection arrives before the deadline; the list
                        // returned then holds only what came so far.
                        if (!wait.AsyncWaitHandle.WaitOne(deadline - DateTime.UtcNow))
                        {
                            break;
                        }
                        server.EndWaitForConnection(wait);
                        var reader = new BinaryReader(server);
                        // Each notify message is a type integer followed by a length-prefixed
                        // serialized PushScanState, the same layout that SendFrame writes.
                        Assert.Equal((int)SHCNamedPipeDataType.PushScanState, reader.ReadInt32());
                        var state = PushScanState.Deserialize(reader.ReadBytes(reader.ReadInt32()));
                        states.Add(state);
                        server.Disconnect();
                        // Wait is the only intermediate state; any other state ends the request,
                        // so listening stops.
                        if (state.State != PushScanState.StateType.Wait)
                        {
                            break;
                        }
                    }
                }
                return states;
            });
            // Waits at most 5 seconds for the notify pipe before handing the task back.
            ready.Wait(5000);
            return task;
        }

        [Fact]
        public async Task PushScanFrame_IsParsedAndRun_AndTheRequesterHearsWaitThenCompleted()
        {
            // This history entry shares its node name with the registry key below, which is how
            // the STI device id leads to model N1.
            ApplicationService.Instance.DeviceManager.DeviceHistoryList.Add(new DeviceContext(new DeviceInfoCapability
            {
                UniqueId = "N1",
                ModelName = "Model N1",
                ConnectionInfo = new ConnectionInfo { Interface = ConnectionType.CT_Network, NodeName = "scanner-n1", IpAddress = "127.0.0.9" },
            }));
            using (var keys = new ImagingDeviceKeys("wsd\\scanner", nodeName: "scanner-n1"))
            {
                var listening = ListenForStates();
                SendFrame(SHCNamedPipeDataType.PushScanCommand, PushScanCommand.Serialize(new PushScanCommand
                {
                    ID = "request-1",
                    Command = PushScanCommand.CommandType.StartScan,
                    CommandOption = $"/StiEvent:{ScanToImage} /StiDevice:{keys.DeviceId}",
                }));
                var states = await listening;

                Assert.Equal(new[] { PushScanState.StateType.Wait, PushScanState.StateType.Completed }, states.ConvertAll(s => s.State).ToArray());
                Assert.All(states, s => Assert.Equal("request-1", s.ID));
                // Only the final Completed state is checked for the model name and page count of
                // the run.
                Assert.Equal("Model N1", states[1].ModelName);
                Assert.Equal(1, states[1].PageCount);
            }
        }

        [Fact]
        public async Task PushScanFrame_ForAnUnknownDevice_EndsWithTheGenericError()
        {
            var listening = ListenForStates();
            // No registry key exists for "nosuchdevice", so the command names no device; the
            // requester gets a single Error with the generic title and no Wait before it.
            SendFrame(SHCNamedPipeDataType.PushScanCommand, PushScanCommand.Serialize(new PushScanCommand
            {
                ID = "request-2",
                Command = PushScanCommand.CommandType.StartScan,
                CommandOption = $"/StiEvent:{ScanToImage} /StiDevice:nosuchdevice",
            }));
            var states = await listening;

            var end = Assert.Single(states);
            Assert.Equal(PushScanState.StateType.Error, end.State);
            Assert.Equal("request-2", end.ID);
            Assert.Equal(Elravo.UI.Wpf.Properties.Resources.SCN_PUSH_SCAN_GENERIC_ERROR_TITLE, end.MessageTitle);
        }

        [Fact]
        public async Task WorkflowFrame_RunsTheSavedWorkflowOfThatName()
        {
            // The frame names a saved workflow, so one with that name must exist in settings; the
            // finally block clears the list for other tests.
            ApplicationSettingService.Current.Workflows.Add(new WorkflowSetting { Name = "ToFolder", JobIds = { "Scan", "Save" } });
            try
            {
                var listening = ListenForStates();
                // PrinterManufacturerCommand frames carry a RequestCommand<string> whose Data is
                // the workflow name to start.
                SendFrame(SHCNamedPipeDataType.PrinterManufacturerCommand, RequestCommand<string>.Serialize(new RequestCommand<string>
                {
                    ID = "request-3",
                    Command = RequestCommand<string>.CommandType.Start,
                    Data = "ToFolder",
                }));
                var states = await listening;

                Assert.Equal(new[] { PushScanState.StateType.Wait, PushScanState.StateType.Completed }, states.ConvertAll(s => s.State).ToArray());
            }
            finally
            {
                ApplicationSettingService.Current.Workflows.Clear();
            }
        }

        [Fact]
        public async Task CancelFrame_WithTheRequestersId_EndsItsWorkflowAsCancelled()
        {
            ApplicationSettingService.Current.Workflows.Add(new WorkflowSetting { Name = "ToFolder", JobIds = { "Scan", "Save" } });
            var log = LogOutput.GetInstance();
            string logPath = log.LogFilePath;
            // The log is pointed at a fresh temp file, so the cancel results counted below come
            // only from this test.
            log.LogFilePath = Path.GetTempFileName();
            // Another workflow holds the process-wide queue, so the requested one waits there until released.
            var release = new ManualResetEventSlim();
            var queue = QueueManager.GetInstance();
            // The Busy workflow's callback blocks while Running, holding the queue until release
            // is set or 30 seconds pass.
            queue.Enqueue(Workflow.CreateBuilder().SetName("Busy").Build(), s => { if (s.State == WorkflowState.Running) release.Wait(30000); }, null);
            try
            {
                var listening = ListenForStates();
                SendFrame(SHCNamedPipeDataType.PrinterManufacturerCommand, RequestCommand<string>.Serialize(new RequestCommand<string>
                {
                    ID = "request-4",
                    Command = RequestCommand<string>.CommandType.Start,
                    Data = "ToFolder",
                }));
                // Two queued items, Busy and the requested workflow, show the request reached the
                // queue before any cancel is sent.
                SpinWait.SpinUntil(() => queue.GetQueuedItemStatusList().Count == 2, 10000);
                Func<string> logText = () =>
                {
                    using (var reader = new StreamReader(new FileStream(log.LogFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        return reader.ReadToEnd();
                    }
                };
                // The entry is registered just after the workflow is queued, so a cancel that comes first
                // finds none; the requester then sends it again. Each handled cancel logs its result.
                for (int sent = 1; sent <= 10 && !logText().Contains("Success PushScan Cancel"); sent++)
                {
                    // The cancel uses the same ID as the start request, which is how it finds that
                    // workflow.
                    SendFrame(SHCNamedPipeDataType.PrinterManufacturerCommand, RequestCommand<string>.Serialize(new RequestCommand<string>
                    {
                        ID = "request-4",
                        Command = RequestCommand<string>.CommandType.Cancel,
                    }));
                    // Waits until the log holds one Success or Failure result per cancel sent, so
                    // each try is answered before deciding to send again; at most 10 tries.
                    SpinWait.SpinUntil(() => Regex.Matches(logText(), "(Success|Failure) PushScan Cancel").Count >= sent, 10000);
                }
                // Frees the queue so the cancelled workflow can end and its final state can reach
                // the listener.
                release.Set();
                var states = await listening;

                // A cancelled workflow reports no Completed; the requester hears the generic end instead.
                Assert.Contains("Success PushScan Cancel Request", logText());
                Assert.Equal(new[] { PushScanState.StateType.Wait, PushScanState.StateType.Error }, states.ConvertAll(s => s.State).ToArray());
                Assert.Equal("request-4", states[1].ID);
            }
            finally
            {
                // Set again here so that a failed assertion cannot leave the Busy callback
                // blocked.
                release.Set();
                File.Delete(log.LogFilePath);
                // Puts back the original log path so that later tests log where they expect.
                log.LogFilePath = logPath;
                ApplicationSettingService.Current.Workflows.Clear();
            }
        }
    }
}
