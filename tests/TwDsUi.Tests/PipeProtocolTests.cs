/*
 * Plays the driver side of the two named pipes and checks that bytes pass whole, in both
 * directions, through the UI's PipeClient and TwUiMarshal. The Driver class creates both pipe
 * servers and starts waiting for connections in its constructor. Open then attaches a client
 * handle to a PipeClient by reflection, and WaitConnected must come after both opens. Structs are
 * built with Blank and encoded with Bytes. Decode cuts received buffers back into structs at byte
 * offsets that are sums of Marshal.SizeOf values.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using TwDsUiSample;
using Xunit;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.Tests
{
    /// <summary>
    /// The test plays the TWAIN driver: it creates both pipes before the UI opens them, as the
    /// driver does before it starts the UI with DsUi:/UiDs:, and talks to the UI's own transport
    /// (PipeClient, through stubs/native/kernel32pipe.c) and struct codec (TwUiMarshal).
    /// RecvPipeData and the windows need WPF, which Mono lacks; their dispatching is not run here.
    /// </summary>
    public class PipeProtocolTests
    {
        /// <summary>
        /// Holds both server ends for one test; the GUID suffix keeps the pipe names unique, so
        /// repeated or parallel runs do not meet an existing pipe.
        /// </summary>
        private sealed class Driver : IDisposable
        {
            public readonly string DsToUiName = "TWAIN_DS_TO_UI_" + Guid.NewGuid().ToString("N");
            public readonly string UiToDsName = "TWAIN_UI_TO_DS_" + Guid.NewGuid().ToString("N");
            public readonly NamedPipeServerStream DsToUi;
            public readonly NamedPipeServerStream UiToDs;
            private readonly Task _dsToUiConnected;
            private readonly Task _uiToDsConnected;

            public Driver()
            {
                // Both pipes are opened InOut, although the test only writes to DsToUi and only
                // reads from UiToDs.
                DsToUi = new NamedPipeServerStream(DsToUiName, PipeDirection.InOut);
                UiToDs = new NamedPipeServerStream(UiToDsName, PipeDirection.InOut);
                // Waiting starts at construction so each connection can complete whenever the UI
                // side opens it; the tasks are kept so WaitConnected can join them later.
                _dsToUiConnected = DsToUi.WaitForConnectionAsync();
                _uiToDsConnected = UiToDs.WaitForConnectionAsync();
            }

            public void WaitConnected()
            {
                // Fails the test if either pipe is still unconnected after 10 seconds.
                Assert.True(Task.WaitAll(new[] { _dsToUiConnected, _uiToDsConnected }, 10000));
            }

            /// <summary>
            /// All commands are joined into one buffer and sent in a single write; the
            /// multi-command case then checks that a single Read on the UI side returns all of
            /// them.
            /// </summary>
            public void Send(params byte[][] commands)
            {
                using (var all = new MemoryStream())
                {
                    foreach (var c in commands) all.Write(c, 0, c.Length);
                    DsToUi.Write(all.ToArray(), 0, (int)all.Length);
                    DsToUi.Flush();
                }
            }

            /// <summary>
            /// Reads until exactly size bytes have arrived, because one pipe read can return fewer.
            /// Each read is given 10 seconds, and a 0-byte result means the UI closed its end. For
            /// example, a 4-byte acknowledgement followed by a struct is taken as Receive(4) and
            /// then Receive(SizeOf).
            /// </summary>
            public byte[] Receive(int size)
            {
                var buffer = new byte[size];
                int got = 0;
                while (got < size)
                {
                    var read = UiToDs.ReadAsync(buffer, got, size - got);
                    Assert.True(read.Wait(10000), "no reply from the UI");
                    Assert.True(read.Result > 0, "the UI closed its pipe");
                    got += read.Result;
                }
                return buffer;
            }

            public void Dispose()
            {
                DsToUi.Dispose();
                UiToDs.Dispose();
            }
        }

        /// <summary>
        /// Builds the local Win32 pipe path, for example \\.\pipe\TWAIN_UI_TO_DS_ followed by the
        /// GUID.
        /// </summary>
        private static string PipePath(string name) => @"\\.\pipe\" + name;

        /// <summary>
        /// PipeClient.OpenClient as the UI runs it: CreateFile on the full pipe path, the handle
        /// kept by the client. OpenClient itself cannot be compiled under Mono (its catch shows a
        /// WPF MessageBox), so the same kernel32 call is made here and the handle handed over.
        /// </summary>
        private static PipeClient Open(string name)
        {
            var client = new PipeClient();
            // FileMode.Open only opens an existing pipe, so a name with no server behind it gives
            // an invalid handle.
            nint handle = Win32APIs.UnsafeNativeMethods.CreateFile(PipePath(name), FileAccess.ReadWrite, FileShare.ReadWrite,
                IntPtr.Zero, FileMode.Open, FileAttributes.Normal, IntPtr.Zero);
            // The handle is stored in the private m_pipe field even when it is invalid; the null
            // return on the next line is what reports a failed open.
            typeof(PipeClient).GetField("m_pipe", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(client, handle);
            // -1 is INVALID_HANDLE_VALUE, the result CreateFile gives on failure.
            return handle == (nint)(-1) ? null : client;
        }

        /// <summary>A struct as the driver fills it: every array at its wire size, then changed.</summary>
        private static T Blank<T>() where T : struct =>
            (T)new TwUiMarshal().ByteArrayToStruct(new byte[Marshal.SizeOf(typeof(T))], typeof(T));

        /// <summary>
        /// Encodes a struct to wire bytes with the same marshaller the UI uses.
        /// </summary>
        private static byte[] Bytes<T>(T value) => new TwUiMarshal().StructToByteArray(value, typeof(T));

        private static T Decode<T>(byte[] data, int offset = 0)
        {
            // Takes exactly SizeOf(T) bytes starting at offset, so several structs packed into one
            // buffer can be decoded in turn; for example, the progress struct is read at offset
            // previewSize.
            var part = new byte[Marshal.SizeOf(typeof(T))];
            Array.Copy(data, offset, part, 0, part.Length);
            return (T)new TwUiMarshal().ByteArrayToStruct(part, typeof(T));
        }

        [Fact]
        public void DriverCommands_ArriveWholeThroughTheUiPipe_AndTheUiAnswersReachTheDriver()
        {
            using (var driver = new Driver())
            {
                // App: UI-to-DS first, then the watcher thread opens DS-to-UI.
                var uiToDs = Open(driver.UiToDsName);
                var dsToUi = Open(driver.DsToUiName);
                // The server-side waits can only complete after both opens have run.
                driver.WaitConnected();

                // 0x001 main dialog: capabilities, one preset, one custom paper.
                var main = Blank<SHOWMAINDIALOG_PARAM>();
                main.commandId = 0x1;
                main.showMainDialog = true;
                main.deviceCap.commandVersion = 0x102;
                main.presetParamAry.num = 1;
                main.presetParamAry.param[0].name = "Photo";
                main.presetParamAry.param[0].resolution = 300;
                main.customPaperAry.num = 1;
                main.customPaperAry.paperType[0].name = "Receipt";
                driver.Send(Bytes(main));

                uint size;
                // Read returns the received bytes and sets size; the assertions expect one Read to
                // hold the whole SHOWMAINDIALOG_PARAM.
                byte[] data = dsToUi.Read(out size);
                Assert.Equal((uint)Marshal.SizeOf(typeof(SHOWMAINDIALOG_PARAM)), size);
                var got = Decode<SHOWMAINDIALOG_PARAM>(data);
                // commandId is also read as the first 4 raw bytes, which checks that it sits at
                // offset 0 of the struct.
                Assert.Equal(0x1, BitConverter.ToInt32(data, 0));
                Assert.True(got.showMainDialog);
                Assert.Equal(0x102, (int)got.deviceCap.commandVersion);
                Assert.Equal("Photo", got.presetParamAry.param[0].name);
                Assert.Equal(300u, (uint)got.presetParamAry.param[0].resolution);
                Assert.Equal("Receipt", got.customPaperAry.paperType[0].name);

                // Several commands in one write: preview file, progress update, progress close, end.
                var preview = Blank<SHOWPREVIEWIMAGE_PARAM>();
                preview.commandId = 0x3;
                preview.filePath = "/tmp/preview.bmp";
                var progress = Blank<UPDATEPROGRESSBAR_PARAM>();
                progress.commandId = 0x102;
                progress.pageNum = 3;
                // The last two commands are bare 4-byte integers with no struct body.
                driver.Send(Bytes(preview), Bytes(progress), BitConverter.GetBytes(0x103), BitConverter.GetBytes(0x2));

                data = dsToUi.Read(out size);
                int previewSize = Marshal.SizeOf(typeof(SHOWPREVIEWIMAGE_PARAM));
                int progressSize = Marshal.SizeOf(typeof(UPDATEPROGRESSBAR_PARAM));
                // The expected total is both struct sizes plus 8 bytes for the two bare integers.
                Assert.Equal((uint)(previewSize + progressSize + 8), size);
                Assert.Equal("/tmp/preview.bmp", Decode<SHOWPREVIEWIMAGE_PARAM>(data).filePath);
                Assert.Equal(3, (int)Decode<UPDATEPROGRESSBAR_PARAM>(data, previewSize).pageNum);
                // The bare integers follow the two structs directly, 4 bytes apart.
                Assert.Equal(0x103, BitConverter.ToInt32(data, previewSize + progressSize));
                Assert.Equal(0x2, BitConverter.ToInt32(data, previewSize + progressSize + 4));

                // Answers: the acknowledgement of a close command (RecvPipeData.NotifyCommandProcessEnd)
                // and a message-box button (Msg).
                byte[] ack = new TwUiMarshal().StructToByteArray(0x00011000, typeof(Int32));
                // Write returns true on success; the 4-byte acknowledgement goes first, so the
                // driver must read it first.
                Assert.True(uiToDs.Write(ack, (uint)ack.Length));
                byte[] button = Bytes(new CLOSEDDIALOG_PARAM { commandId = 0x10201, btnId = ButtonID.OK });
                Assert.True(uiToDs.Write(button, (uint)button.Length));

                // Receive(4) takes only the acknowledgement and leaves the CLOSEDDIALOG_PARAM
                // bytes for the next Receive.
                Assert.Equal(0x11000, BitConverter.ToInt32(driver.Receive(4), 0));
                var closed = Decode<CLOSEDDIALOG_PARAM>(driver.Receive(Marshal.SizeOf(typeof(CLOSEDDIALOG_PARAM))));
                Assert.Equal(0x10201, closed.commandId);
                Assert.Equal(ButtonID.OK, closed.btnId);

                // The driver going away is a 0-byte read: the watcher's signal to end the UI.
                driver.DsToUi.Dispose();
                // Once the server end is disposed, Read returns null with size 0 instead of
                // throwing.
                Assert.Null(dsToUi.Read(out size));
                Assert.Equal(0u, size);

                // Both clients are closed before the using block disposes the server ends.
                dsToUi.CloseClient();
                uiToDs.CloseClient();
            }
        }

        [Fact]
        public void PipeThatTheDriverDidNotCreate_OpensNot_AndNothingIsSentOrRead()
        {
            // No server exists for a fresh GUID name, so Open returns null.
            Assert.Null(Open("TWAIN_UI_TO_DS_" + Guid.NewGuid().ToString("N")));
            // This PipeClient was never opened, so Write must report false and Read must return
            // null with size 0.
            var client = new PipeClient();

            byte[] data = new byte[4];
            Assert.False(client.Write(data, 4));
            uint size;
            Assert.Null(client.Read(out size));
            Assert.Equal(0u, size);
        }

        [Fact]
        public void ScanReply_CarriesEveryTabsSettingsAndTheSelection()
        {
            using (var driver = new Driver())
            {
                var uiToDs = Open(driver.UiToDsName);
                var dsToUi = Open(driver.DsToUiName);
                driver.WaitConnected();

                // As MainWindow.SendUserProfile fills it: one preset tab and one user tab, the
                // user tab selected, the custom papers of the main dialog handed back.
                var scan = new SCANSTARTPRESSED_PARAM
                {
                    commandId = 65537,
                    presetParamAry = new TWDSUI_SCANNER_PARAMETERS_ARRAY { param = new TWDSUI_SCANNER_PARAMETERS[64] },
                    userParamAry = new TWDSUI_SCANNER_PARAMETERS_ARRAY { param = new TWDSUI_SCANNER_PARAMETERS[64] },
                    customPaperAry = Blank<SHOWMAINDIALOG_PARAM>().customPaperAry,
                };
                // Built from all-zero wire bytes, so the fields not set below travel as zero.
                var preset = Blank<TWDSUI_SCANNER_PARAMETERS>();
                preset.name = "Document";
                preset.resolution = 200;
                var user = Blank<TWDSUI_SCANNER_PARAMETERS>();
                user.name = "Invoices";
                user.resolution = 600;
                user.duplextype = TWDSUI_DUPLEXTYPE.DUPLEX_LONG;
                user.scanAreaInfo.papertype = TWDSUI_PAPERTYPE.CUSTOMSIZE;
                user.scanAreaInfo.userPaper.name = "Receipt";
                // The custom paper is 8000 by 20000 in MM units, which is 80 by 200 mm at 1/100
                // mm; only y is checked after the round trip.
                user.scanAreaInfo.userPaper.paperSize = new TWDSUI_PAPERSIZE(new TWDSUI_AXIS(8000, 20000), TWDSUI_UNITTYPE.MM);
                scan.presetParamAry.param[0] = preset;
                scan.presetParamAry.num = 1;
                // selectIndex -1 for the presets and 0 for the user profiles, together with
                // selectParamType PROFILE, marks the first user entry as the selection.
                scan.presetParamAry.selectIndex = -1;
                scan.userParamAry.param[0] = user;
                scan.userParamAry.num = 1;
                scan.userParamAry.selectIndex = 0;
                scan.selectParamType = TWDSUI_SELECTPARAMTYPE.PROFILE;
                scan.customPaperAry.num = 1;
                scan.customPaperAry.paperType[0].name = "Receipt";

                // The UI side encodes the reply and writes it on the UI-to-DS pipe; the driver
                // reads exactly one struct's worth of bytes and decodes it.
                byte[] send = new TwUiMarshal().StructToByteArray(scan, typeof(SCANSTARTPRESSED_PARAM));
                Assert.True(uiToDs.Write(send, (uint)send.Length));

                var got = Decode<SCANSTARTPRESSED_PARAM>(driver.Receive(Marshal.SizeOf(typeof(SCANSTARTPRESSED_PARAM))));
                Assert.Equal(65537, got.commandId);
                Assert.Equal(TWDSUI_SELECTPARAMTYPE.PROFILE, got.selectParamType);
                Assert.Equal(1, (int)got.presetParamAry.num);
                Assert.Equal("Document", got.presetParamAry.param[0].name);
                Assert.Equal(200u, (uint)got.presetParamAry.param[0].resolution);
                Assert.Equal(0, (int)got.userParamAry.selectIndex);
                var gotUser = got.userParamAry.param[0];
                Assert.Equal("Invoices", gotUser.name);
                Assert.Equal(600u, (uint)gotUser.resolution);
                Assert.Equal(TWDSUI_DUPLEXTYPE.DUPLEX_LONG, gotUser.duplextype);
                Assert.Equal(TWDSUI_PAPERTYPE.CUSTOMSIZE, gotUser.scanAreaInfo.papertype);
                Assert.Equal("Receipt", gotUser.scanAreaInfo.userPaper.name);
                Assert.Equal(20000u, gotUser.scanAreaInfo.userPaper.paperSize.size.y);
                Assert.Equal("Receipt", got.customPaperAry.paperType[0].name);

                uiToDs.CloseClient();
                dsToUi.CloseClient();
            }
        }
    }
}
