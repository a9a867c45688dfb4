/*
 * Replays recorded socket traffic without a network. StubSocketFactory hands out BrStubSocket
 * instances that take all their input and output locations from static fields. Those fields must
 * be set before a socket is used, and every instance shares them. Sends go either to numbered
 * Send_N.created files under SendDataCacheDir or to the DeviceReceivedData stream. Receives read
 * Receive_N.basedata from ReceiveDataSetDir, where N follows the send runs, or otherwise read
 * DeviceSentData as set by the caller. The Extensions helper finds those recorded files by name.
 */
using System;
using Rendatix.Common.DeviceControl;
using System.IO;
using System.Text;

namespace Rendatix.IO
{
    /// <summary>
    /// Utilityはここに置いとく
    /// </summary>
    internal static class Extensions
    {
        /// <summary>
        /// Linear scan using case-sensitive ordinal string equality. Returns the first file whose
        /// name matches, or null if none does.
        /// </summary>
        public static IBrFileInfo GetFile(this IBrDirectoryInfo dir, string filename)
        {
            foreach (IBrFileInfo file in dir.GetFiles())
            {
                if (file.GetFileName().Equals(filename))
                {
                    return file;
                }
            }
            return null;
        }

    }

    /// <summary>
    /// SocketのRawDataをファイルから読みだす処理
    /// </summary>
    internal class StubSocket
    {
        public class StubSocketFactory : IZenreNiaClientFactory
        {
            public BrTcpClient CreateTcpClient(string hostName, int port)
            {
                throw new NotImplementedException();
            }

            public BrUdpClient CreateUdpClient(string hostName, int port)
            {
                throw new NotImplementedException();
            }

            public IBrSocket CreateSocket(BrProtocolType protocol)
            {
                // Every protocol yields a fresh stub, which connects to nothing.
                return new StubSocket.BrStubSocket();
            }

            public BrDns CreateDns()
            {
                return null;
            }

            public IBrUdpSocket CreateUdpSocket(BrAddressFamily addressFamily, BrSocketType socketType, BrProtocolType protocolType)
            {
                return null;
            }

        }

        public class BrStubTcp : BrTcpClient
        {
            internal BrStubTcp(string hostName, int port) : base(hostName, port)
            {
            }

            public override Stream GetStream()
            {
                throw new NotImplementedException();
            }

            public override void Close()
            {
                throw new NotImplementedException();
            }
        }

        public class BrStubUdp : BrUdpClient
        {
            internal BrStubUdp(string hostName, int port) : base(hostName, port)
            {
            }

            internal override int Send(byte[] dgram, int bytes)
            {
                throw new NotImplementedException();
            }
        }

        public class BrStubSocket : IBrSocket
        {
            public static IBrDirectoryInfo SendDataCacheDir = null;
            public static IBrDirectoryInfo ReceiveDataSetDir = null;
            /// <summary>
            /// When true, the first receive after a Connect returns the three bytes "+OK" instead
            /// of file data.
            /// </summary>
            public static bool NeedCheckingConection = true;

            /// <summary>
            /// Fallback streams. Sends are written to DeviceReceivedData when SendDataCacheDir is
            /// null. Receives read DeviceSentData, which this class replaces whenever it opens a
            /// recorded file.
            /// </summary>
            public static Stream DeviceReceivedData = null;
            public static Stream DeviceSentData = null;

            /// <summary>
            /// Send run number. It starts at 0, rises only on sends written to SendDataCacheDir,
            /// and selects which Receive_N file is replayed.
            /// </summary>
            private int datacount = 0;
            private SocketRecorder.SocketDirection _direction;
            private IBrFileInfo CurrentSendFile = null;
            /// <summary>
            /// Set once a receive file is opened and never cleared. A later Send run changes
            /// _direction, and that change is what triggers opening the next file.
            /// </summary>
            private bool ReceiveFileOpened = false;
            ///For Connecting Command
            private bool ConnectingStart = false;

            public void Connect(string hostName, int port)
            {
                ConnectingStart = true;
            }

            public void Connect(byte[] ipAddress, int port)
            {
                ConnectingStart = true;
            }

            public int Send(byte[] buffer, int offset, int count)
            {
                // Consecutive sends append to one Send_N.created file, and a send after a receive
                // starts file N+1. Example: send, receive, send, receive writes Send_1 and Send_2
                // and replays Receive_1 and then Receive_2.
                if (SendDataCacheDir != null)
                {
                    if (_direction != SocketRecorder.SocketDirection.Send || CurrentSendFile == null)
                    {
                        ++datacount;
                        _direction = SocketRecorder.SocketDirection.Send;
                        CurrentSendFile = SendDataCacheDir.CreateNewFile("Send_" + datacount + ".created");
                    }

                    using (Stream _filestr = CurrentSendFile.Open(BrFileMode.Open))
                    {
                        if (_filestr.Length != 0)
                        {//Seekで追記
                            _filestr.Seek(0, SeekOrigin.End);
                        }
                        _filestr.Write(buffer, offset, count);
                    }
                }
                else {
                    // On this path datacount and _direction stay unchanged, so receives keep
                    // reading the file already opened.
                    DeviceReceivedData.Write(buffer, offset, count);
                }
                // Reports the whole count as sent, whichever target took the bytes.
                return count;
            }
            public int Receive(byte[] buffer, int byteOffset, int byteCount)
            {
                // Encoding.GetBytes writes "+OK" into buffer at byteOffset and returns 3, the byte
                // count. Clearing the flag limits this reply to the first receive after Connect.
                if (ConnectingStart && NeedCheckingConection)
                {
                    ConnectingStart = false;
                    string  s = "+OK";
                    return Encoding.UTF8.GetBytes(s, 0, s.Length, buffer, byteOffset);
                }

                // The first Receive of a run opens "Receive_N.basedata" from its start and disposes
                // the previous stream; later calls in the same run continue reading it. GetFile
                // returns null when the file is missing.
                if (ReceiveDataSetDir != null && (_direction != SocketRecorder.SocketDirection.Receive || !ReceiveFileOpened))
                {
                    _direction = SocketRecorder.SocketDirection.Receive;
                    IBrFileInfo readFile = ReceiveDataSetDir.GetFile("Receive_" + datacount + ".basedata");
                    if (DeviceSentData != null)
                    {
                        DeviceSentData.Dispose();
                    }
                    // The stream stays open across calls, so each receive continues where the
                    // previous one stopped; Read returns 0 once the file is exhausted.
                    DeviceSentData = readFile.Open(BrFileMode.Open);
                    ReceiveFileOpened = true;
                }
                // When ReceiveDataSetDir is null, data comes from whatever stream a caller placed
                // in DeviceSentData.
                return DeviceSentData.Read(buffer, byteOffset, byteCount);
            }

            public int Receive(byte[] buffer)
            {
                if (ConnectingStart && NeedCheckingConection)
                {
                    ConnectingStart = false;
                    string s = "+OK";
                    return Encoding.UTF8.GetBytes(s, 0, s.Length, buffer, 0);
                }
                if (ReceiveDataSetDir != null && (_direction != SocketRecorder.SocketDirection.Receive || !ReceiveFileOpened))
                {
                    _direction = SocketRecorder.SocketDirection.Receive;
                    IBrFileInfo readFile = ReceiveDataSetDir.GetFile("Receive_" + datacount + ".basedata");
                    if (DeviceSentData != null)
                    {
                        DeviceSentData.Dispose();
                    }
                    DeviceSentData = readFile.Open(BrFileMode.Open);
                    ReceiveFileOpened = true;
                }
                // Reads up to the whole buffer, starting at index 0.
                return DeviceSentData.Read(buffer, 0, buffer.Length);
            }

            public void Close()
            {
               
            }

            public void Shutdown(BrConnectionDirection connection)
            {
                
            }

            public void SetTimeout(int milisec, BrConnectionDirection connection)
            {
                
            }

            /// <summary>
            /// Disposes the shared static stream, so disposing one stub also ends reads for any
            /// other stub using that stream.
            /// </summary>
            public void Dispose()
            {
                if (DeviceSentData != null)
                {
                    DeviceSentData.Dispose();
                }
            }
        }
    }
}
