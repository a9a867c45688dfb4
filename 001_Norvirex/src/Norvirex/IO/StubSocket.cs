/*
 * Provides a socket that touches no network. StubSocketFactory hands out BrStubSocket instances
 * whose behaviour is driven by static fields set beforehand. Sends go to numbered Send_N.created
 * files in SendDataCacheDir or, when that is null, to the DeviceReceivedData stream. Receives
 * replay Receive_N.basedata files from ReceiveDataSetDir, the naming SocketRecorder writes, and
 * the first Receive after Connect can answer with a fixed "+OK". Close, Shutdown, SetTimeout and
 * socket options do nothing.
 */
using System;
using System.Text;
using System.IO;

namespace Norvirex.IO
{
    class StubSocket
    {
        public class StubSocketFactory : IZenreNiaClientFactory
        {

            /// <summary>
            /// Only CreateSocket is usable; TCP and UDP clients are not built here, and Dns and UDP
            /// sockets come back as null.
            /// </summary>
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
                return new BrStubSocket();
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
            internal BrStubTcp(string hostName, int port)
                : base(hostName, port)
            { }
            /// <summary>
            /// GetStream.
            /// </summary>
            public override Stream GetStream()
            {
                throw new NotImplementedException();
            }
            /// <summary>
            /// Close.
            /// </summary>
            public override void Close()
            {
                throw new NotImplementedException();
            }
        }
        public class BrStubUdp : BrUdpClient
        {
            internal BrStubUdp(string hostName, int port)
                : base(hostName, port)
            { }
            /// <summary>
            /// Send.
            /// </summary>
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
            /// When true, the first Receive after each Connect returns "+OK" instead of replayed
            /// data.
            /// </summary>
            public static Boolean NeedCheckingConection = true;
            /// <summary>
            /// Receives every sent byte when SendDataCacheDir is null, so it must be set in that
            /// case before Send is called.
            /// </summary>
            public static Stream DeviceReceivedData = null;
            /// <summary>
            /// Shared by all stubs. When ReceiveDataSetDir is set it is reopened on the first Receive of each burst,
            /// and Dispose of any stub closes it.
            /// </summary>
            public static Stream DeviceSentData = null;
            /// <summary>
            /// Per-instance send-burst counter that chooses which Receive_N file is replayed. It
            /// advances only when SendDataCacheDir is set; otherwise every replay reads Receive_0.
            /// </summary>
            int datacount = 0;
            SocketRecorder.SocketDirection _direction = SocketRecorder.SocketDirection.None;
            private IBrFileInfo CurrentSendFile;

            private Boolean ConnectingStart = false;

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
                if (SendDataCacheDir != null)
                {
                    // A new file starts only when the previous logged call was not a send, so one
                    // burst of sends fills one file.
                    if (_direction != SocketRecorder.SocketDirection.Send || CurrentSendFile == null)
                    {
                        datacount++;
                        _direction = SocketRecorder.SocketDirection.Send;
                        CurrentSendFile = SendDataCacheDir.CreateNewFile("Send_" + datacount + ".created");
                    }
                    using (var stream = CurrentSendFile.Open(BrFileMode.Open))
                    {
                        if (stream.Length != 0)
                        {
                            stream.Seek(0, SeekOrigin.End);
                        }
                        stream.Write(buffer, offset, count);
                    }
                }
                else
                {
                    DeviceReceivedData.Write(buffer, offset, count);
                }
                // Reports the full count as sent, whichever destination took the bytes.
                return count;
            }

            public int Receive(byte[] buffer, int byteOffset, int byteCount)
            {
                if (ConnectingStart && NeedCheckingConection)
                {
                    ConnectingStart = false;
                    string okmsg = "+OK";
                    // Writes the three bytes of "+OK" at byteOffset and returns 3; GetBytes throws
                    // ArgumentException if the buffer lacks room for them.
                    return System.Text.Encoding.UTF8.GetBytes(okmsg, 0, okmsg.Length, buffer, byteOffset);
                }

                // The direction is set back to Send only in Send when SendDataCacheDir is set.
                // Otherwise the file is opened on the first Receive and read to its end. When
                // ReceiveDataSetDir is null, whatever stream DeviceSentData already holds is read.
                if (ReceiveDataSetDir != null && _direction != SocketRecorder.SocketDirection.Receive)
                {
                    _direction = SocketRecorder.SocketDirection.Receive;
                    // GetFile returns null when the file is absent, so Open then throws. Because
                    // the file is opened once per receive burst, later Receive calls continue where the last one stopped.
                    var sentFile = ReceiveDataSetDir.GetFile("Receive_" + datacount + ".basedata");
                    if (DeviceSentData != null)
                    {
                        DeviceSentData.Dispose();
                    }
                    DeviceSentData = sentFile.Open(BrFileMode.Open);
                }
                // Read returns 0 once the file is exhausted.
                return DeviceSentData.Read(buffer, byteOffset, byteCount);
            }


            public int Receive(byte[] buffer)
            {
                if (ConnectingStart && NeedCheckingConection)
                {
                    ConnectingStart = false;
                    string okmsg = "+OK";
                    return System.Text.Encoding.UTF8.GetBytes(okmsg, 0, okmsg.Length, buffer, 0);
                }

                if (ReceiveDataSetDir != null && _direction != SocketRecorder.SocketDirection.Receive)
                {
                    _direction = SocketRecorder.SocketDirection.Receive;
                    var sentFile = ReceiveDataSetDir.GetFile("Receive_" + datacount + ".basedata");
                    if (DeviceSentData != null)
                    {
                        DeviceSentData.Dispose();
                    }
                    DeviceSentData = sentFile.Open(BrFileMode.Open);
                }
                // Fills up to the whole buffer from index 0, with the same handshake and file
                // selection as the offset overload.
                return DeviceSentData.Read(buffer, 0, buffer.Length);
            }

            public void Close()
            {
            }

            public void Shutdown(Common.DeviceControl.BrConnectionDirection connection)
            {

            }

            public void SetTimeout(int milisec, Common.DeviceControl.BrConnectionDirection connection)
            {

            }

            public void Dispose()
            {
                if (DeviceSentData != null)
                {
                    DeviceSentData.Dispose();
                }
            }


            public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, object optionValue)
            {
            }

            public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, int optionValue)
            {
            }

            public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, byte[] optionValue)
            {
            }

            public void SetSocketOption(BrSocketOptionLevel optionLevel, BrSocketOptionName optionName, bool optionValue)
            {
            }


        }
    }
}
