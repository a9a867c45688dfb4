/*
 * Records socket traffic to disk. SocketRecorderFactory wraps each socket made by
 * ZenreNiaClientFactory in a BrSocketRecorder, which forwards calls to the real socket while
 * appending sent and received bytes to files. Sent bytes are logged before they are forwarded, and
 * received bytes after the wrapped Receive returns. The static SaveDirectoryBase must be set
 * before any recorder is built.
 */
using System;
using System.IO;

namespace Norvirex.IO
{
    class SocketRecorder
    {
        /// <summary>
        /// Tracks whether the last logged run was a send or a receive, so that a change of
        /// direction starts a new file; the stub socket in this namespace uses it too.
        /// </summary>
        internal enum SocketDirection
        {
            None,
            Receive,
            Send
        }

        public class SocketRecorderFactory : IZenreNiaClientFactory
        {
            /// <summary>
            /// The real factory whose sockets get wrapped.
            /// </summary>
            private IZenreNiaClientFactory super = new ZenreNiaClientFactory();

            /// <summary>
            /// Only CreateSocket is recorded; the TCP and UDP clients are unsupported, and Dns and
            /// UDP sockets come back as null.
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
                return new BrSocketRecorder(super.CreateSocket(protocol));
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

        /// <summary>
        /// Pass-through socket that appends every byte run sent or received to files in its own
        /// numbered folder under SaveDirectoryBase. Consecutive sends share one Send_N file and
        /// consecutive receives share one Receive_N file.
        /// </summary>
        public class BrSocketRecorder : IBrSocket
        {
            public static IBrDirectoryInfo SaveDirectoryBase;
            /// <summary>
            /// Shared by all recorders: each new recorder increments it and names its folder after
            /// it, so folders run 1, 2, 3 and onward for the life of the process.
            /// </summary>
            private static int _dirNum = 0;

            private IBrSocket _socket;

            private IBrDirectoryInfo SaveDirectory;

            private SocketDirection _direction = SocketDirection.None;
            /// <summary>
            /// Send-burst counter. Example: the calls Send, Send, Receive, Send, Receive write
            /// Send_1, Receive_1, Send_2 and Receive_2, and a receive made before any send goes to
            /// Receive_0.
            /// </summary>
            private int Count = 0;
            private IBrFileInfo CurrentSendFile;
            private IBrFileInfo CurrentReceivedFile;

            public BrSocketRecorder(IBrSocket socket)
            {
                if (SaveDirectoryBase == null)
                {
                    throw new IOException("No Directory");
                }
                _dirNum++;
                this.SaveDirectory = SaveDirectoryBase.CreateNewFolder(_dirNum.ToString());
                _socket = socket;
            }

            public void Connect(string hostName, int port)
            {
                _socket.Connect(hostName, port);
            }

            public void Connect(byte[] ipAddress, int port)
            {
                _socket.Connect(ipAddress, port);
            }

            public int Send(byte[] buffer, int offset, int count)
            {
                if (this._direction != SocketDirection.Send || this.CurrentSendFile == null)
                {
                    Count++;
                    _direction = SocketDirection.Send;
                    CurrentSendFile = this.SaveDirectory.CreateNewFile("Send_" + Count + ".basedata");
                }

                bool overWrite = false;
                // Opening the file and seeking to its end appends to whatever the file already
                // holds.
                using (var stream = CurrentSendFile.Open(BrFileMode.Open))
                {
                    if (stream.Length != 0)
                    {
                        stream.Seek(0, SeekOrigin.End);
                    }
                    // Once the current file passes 100,000,000 bytes, this write and every later
                    // one in the burst go to a Send_N.basedata2 file instead. The size is measured
                    // before writing, so a file can exceed the limit by one buffer.
                    if (stream.Position > 100000000)
                    {
                        overWrite = true;
                    }
                    else
                    {
                        stream.Write(buffer, offset, count);
                    }
                }
                if (overWrite)
                {
                    CurrentSendFile = this.SaveDirectory.CreateNewFile("Send_" + Count + ".basedata2");

                    using (var stream = CurrentSendFile.Open(BrFileMode.Open))
                    {
                        if (stream.Length != 0)
                        {
                            stream.Seek(0, SeekOrigin.End);
                        }
                        stream.Write(buffer, offset, count);
                    }
                }
                // Logging happens before forwarding, so bytes are recorded even if the real send
                // then fails.
                return _socket.Send(buffer, offset, count);
            }

            public int Receive(byte[] buffer, int byteOffset, int byteCount)
            {
                var data = _socket.Receive(buffer, byteOffset, byteCount);
                // A negative count is returned without logging; a zero count still opens the
                // receive file but writes nothing.
                if (data < 0)
                {
                    return data;
                }

                if (_direction != SocketDirection.Receive || CurrentReceivedFile == null)
                {
                    _direction = SocketDirection.Receive;
                    // Receive files reuse the current send count, pairing each reply with the send
                    // burst before it.
                    this.CurrentReceivedFile = this.SaveDirectory.CreateNewFile("Receive_" + Count + ".basedata");
                }

                using (var stream = CurrentReceivedFile.Open(BrFileMode.Open))
                {

                    if (stream.Length != 0)
                    {
                        stream.Seek(0, SeekOrigin.End);
                    }
                    // Only the bytes actually received are written, starting at byteOffset.
                    stream.Write(buffer, byteOffset, data);
                }
                return data;
            }


            public int Receive(byte[] buffer)
            {
                var data = _socket.Receive(buffer);
                if (data < 0)
                {
                    return data;
                }

                if (this._direction != SocketDirection.Receive || CurrentReceivedFile == null)
                {
                    _direction = SocketDirection.Receive;
                    // This overload names its file .cache rather than .basedata. Both overloads
                    // share CurrentReceivedFile, so a burst keeps the name given by whichever
                    // overload began it.
                    this.CurrentReceivedFile = this.SaveDirectory.CreateNewFile("Receive_" + Count + ".cache");
                }

                using (var stream = CurrentReceivedFile.Open(BrFileMode.Open))
                {
                    if (stream.Length != 0)
                    {
                        stream.Seek(0, SeekOrigin.End);
                    }
                    stream.Write(buffer, 0, data);
                }
                return data;
            }

            public void Close()
            {
                _socket.Close();
            }

            public void Shutdown(Common.DeviceControl.BrConnectionDirection connection)
            {
                _socket.Shutdown(connection);
            }

            public void SetTimeout(int milisec, Common.DeviceControl.BrConnectionDirection connection)
            {
                _socket.SetTimeout(milisec, connection);
            }

            public void Dispose()
            {
                _socket.Dispose();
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
