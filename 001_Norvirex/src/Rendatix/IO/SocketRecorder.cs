/*
 * Records raw socket traffic to files while passing it through unchanged. SocketRecorderFactory
 * wraps each socket from the default client factory in a BrSocketRecorder. The recorder forwards
 * every call to that socket and copies sent and received bytes into its own numbered folder under
 * SaveDirectoryBase. Bytes are grouped into runs. Each switch from receiving to sending opens a
 * new Send_N file with N one higher, and the bytes received next go to Receive_N, so files with
 * the same number hold a request and its reply. SaveDirectoryBase must be set before the first
 * socket is created.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Rendatix.Common.DeviceControl;

namespace Rendatix.IO
{
    /// <summary>
    /// SocketのRawDataをファイルへ書き出す処理
    /// </summary>
    internal class SocketRecorder
    {
        public class SocketRecorderFactory : IZenreNiaClientFactory
        {
            IZenreNiaClientFactory super = new ZenreNiaClientFactory();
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
                // Every protocol gets the default socket, wrapped so that its traffic is recorded.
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
        public class BrSocketRecorder : IBrSocket
        {
            public static IBrDirectoryInfo SaveDirectoryBase = null;
            /// <summary>
            /// Shared by all recorders: the first gets folder "1", the next "2", and so on.
            /// </summary>
            private static int _dirNum = 0;
            /// <summary>
            /// Throws IOException when SaveDirectoryBase has not been set; each recorder writes to its
            /// own numbered folder under it.
            /// </summary>
            public BrSocketRecorder(IBrSocket socket)
            {
                if (SaveDirectoryBase == null)
                    throw new IOException("No Directory");
                _dirNum++;
                SaveDirectory = SaveDirectoryBase.CreateNewFolder(_dirNum.ToString());
                _socket = socket;
            }
            private IBrSocket _socket;
            private IBrDirectoryInfo SaveDirectory;
            private SocketDirection _direction;
            /// <summary>
            /// Run number N used in both file names. Only Send increments it, so bytes received
            /// before any send go to Receive_0.
            /// </summary>
            private int Count = 0;

            private IBrFileInfo CurrentSendFile = null;
            private IBrFileInfo CurrentReceivedFile = null;

            public void Connect(string hostName, int port)
            {
                _socket.Connect( hostName, port);
            }

            public void Connect(byte[] ipAddress, int port)
            {
                _socket.Connect( ipAddress,  port);
            }

            public int Send(byte[] buffer, int offset, int count)
            {

                // A new send file opens on the first send and whenever the previous call was a
                // receive; consecutive sends append to one file.
                if (_direction != SocketDirection.Send || CurrentSendFile == null)
                {
                    ++Count;
                    _direction = SocketDirection.Send;
                    CurrentSendFile = SaveDirectory.CreateNewFile("Send_" + Count + ".basedata");
                }
                bool TooLarge = false;
                // The file is reopened, appended to by seeking to its end, and closed on every
                // call, so each chunk is written out before the bytes go to the socket.
                using (Stream _filestr = CurrentSendFile.Open(BrFileMode.Open))
                {
                    if (_filestr.Length != 0)
                    {
                        _filestr.Seek(0, SeekOrigin.End);
                    }
                    // After the seek, Position equals the file length. Past 100,000,000 bytes the
                    // chunk goes to a ".basedata2" file instead, and later sends in this run
                    // append there because CurrentSendFile now points to it.
                    if (_filestr.Position > 100 * 1000 * 1000)
                    {
                        TooLarge = true;
                    }
                    else
                    {
                        _filestr.Write(buffer, offset, count);
                    }
                }
                if (TooLarge)
                {
                    CurrentSendFile = SaveDirectory.CreateNewFile("Send_" + Count + ".basedata2");
                    using (Stream _filestr = CurrentSendFile.Open(BrFileMode.Open))
                    {
                        if (_filestr.Length != 0)
                        {
                            _filestr.Seek(0, SeekOrigin.End);
                        }
                        _filestr.Write(buffer, offset, count);
                    }
                }

                // The file write happens before the real send, so a chunk is recorded even if the
                // send then fails.
                return _socket.Send(buffer, offset, count);
            }

            public int Receive(byte[] buffer, int byteOffset, int byteCount)
            {
                // Only the bytes actually received are recorded, and a negative result is returned
                // without touching the files.
                var result = _socket.Receive(buffer, byteOffset, byteCount);
                if (result < 0)
                {
                    return result;
                }

                // A zero-byte result still switches direction and creates the receive file, which
                // stays empty.
                if (_direction != SocketDirection.Receive || CurrentReceivedFile == null)
                {
                    _direction = SocketDirection.Receive;
                    CurrentReceivedFile = SaveDirectory.CreateNewFile("Receive_" + Count + ".basedata");
                }

                using (Stream _filestr = CurrentReceivedFile.Open(BrFileMode.Open))
                {
                    if (_filestr.Length != 0)
                    {
                        _filestr.Seek(0, SeekOrigin.End);
                    }
                    _filestr.Write(buffer, byteOffset, result);
                }
                return result;
            }

            public int Receive(byte[] buffer)
            {
                var result = _socket.Receive(buffer);
                if (result < 0)
                {
                    return result;
                }
                if (_direction != SocketDirection.Receive || CurrentReceivedFile == null)
                {
                    _direction = SocketDirection.Receive;
                    // This overload names its file with ".cache" and writes from index 0 of the
                    // buffer.
                    CurrentReceivedFile = SaveDirectory.CreateNewFile("Receive_" + Count + ".cache");
                }
                using (Stream _filestr = CurrentReceivedFile.Open(BrFileMode.Open))
                {
                    if (_filestr.Length != 0)
                    {
                        _filestr.Seek(0, SeekOrigin.End);
                    }
                    _filestr.Write(buffer, 0, result);
                }
                return result;
            }

            public void Close()
            {
                _socket.Close();
            }

            public void Shutdown(BrConnectionDirection connection)
            {
                _socket.Shutdown( connection);
            }

            public void SetTimeout(int milisec, BrConnectionDirection connection)
            {
                _socket.SetTimeout( milisec,  connection);
            }

            /// <summary>
            /// Close and Dispose pass through to the wrapped socket. The record files need no
            /// closing because each one is closed after every write.
            /// </summary>
            public void Dispose()
            {
                _socket.Dispose();
            }
        }

        internal enum SocketDirection
        {
            None,
            Receive,
            Send
        }

    }
}
