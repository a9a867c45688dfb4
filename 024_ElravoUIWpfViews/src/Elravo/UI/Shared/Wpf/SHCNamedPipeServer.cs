/*
 * Runs one background listener on a named pipe that serves one client at a time. It reads an
 * 8-byte header of two 32-bit integers, a data type and a payload length, then reads that many
 * payload bytes and raises the static DataReceived event with them. InitializeServer creates the
 * single shared instance, whose constructor starts the receive thread; TerminateServer stops and
 * joins that thread and clears the instance. The thread and Terminate share a ManualResetEvent:
 * the connection callback sets it to say a client arrived, and Terminate sets it to wake the wait
 * so the loop sees the stop flag.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Windows;
using System.Threading;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// NamedPipeServer
    /// </summary>
    public class SHCNamedPipeServer
    {
        #region Static Member Instance

        /// <summary>
        /// エスケーププロセス用のインスタンス
        /// </summary>
        private static SHCNamedPipeServer _instance;

        #endregion

        #region Member Variable/Property/Delegate

        /// <summary>
        /// 受信スレッド
        /// </summary>
        private Thread _thread;

        /// <summary>
        /// パイプ名
        /// </summary>
        private string _pipeName;

        /// <summary>
        /// スレッド終了フラグ
        /// </summary>
        private bool _terminateThread;

        /// <summary>
        /// データ受信通知
        /// </summary>
        public static event EventHandler<DataReceivedEventArgs> DataReceived;

        /// <summary>
        /// Carries one received message; ReceivedData holds the header's type value and the payload
        /// bytes actually read, which can be fewer than the declared length if the client
        /// disconnects mid-payload.
        /// </summary>
        public class DataReceivedEventArgs : EventArgs
        {
            // 受信データ
            public SHCNamedPipeDataObject ReceivedData { get; set; }
        }

        /// <summary>
        /// 待機イベント
        /// </summary>
        private ManualResetEvent _mre = new ManualResetEvent(false);

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SHCNamedPipeServer(string pipeName, ThreadPriority priority)
        {
            _pipeName = pipeName;

            // The thread is created as a foreground thread, so it keeps the process alive until
            // TerminateServer stops it; Start without an argument passes null to
            // DataReceiveThread.
            _thread = new Thread(DataReceiveThread);

            // スレッドの優先順位の設定
            _thread.Priority = priority;
            // スレッドの開始
            _thread.Start();
        }

        #endregion

        #region Member Mehod (static)

        /// <summary>
        /// サーバの初期化（プロジェクト立ち上げ時）
        /// </summary>
        /// <param name="pipeName">パイプ名</param>
        public static void InitializeServer(string pipeName, ThreadPriority waitPriority = ThreadPriority.Normal)
        {
            if (_instance == null)
            {
                // Only the first call creates a server; later calls with another pipe name or
                // priority are ignored until TerminateServer clears the instance.
                _instance = new SHCNamedPipeServer(pipeName, waitPriority);
            }
        }

        /// <summary>
        /// サーバの終了（プロジェクト終了時）
        /// </summary>
        public static void TerminateServer()
        {
            if (_instance != null)
            {
                _instance.Terminate();
                _instance = null;
            }
        }

        /// <summary>
        /// インスタンスの取得
        /// 初期化していない場合nullが返却
        /// </summary>
        /// <returns>インスタンス</returns>
        public static SHCNamedPipeServer GetInstance()
        {
            return _instance;
        }
        #endregion

        #region Member Method (Private)

        /// <summary>
        /// 終了する時にスレッドを停止する
        /// </summary>
        private void Terminate()
        {
            if (_thread != null)
            {
                // The flag must be set before _mre is signalled, so that the woken loop sees it
                // and exits; Join then blocks until any DataReceived handler in progress returns.
                _terminateThread = true;
                _mre.Set();
                _thread.Join();
                _thread = null;
            }
        }

        /// <summary>
        /// 情報の受信スレッド
        /// </summary>
        private void DataReceiveThread(Object empty)
        {
            while (!_terminateThread)
            {
                try
                {
                    // パイプサーバの作成
                    using (NamedPipeServerStream serverStream = new NamedPipeServerStream(_pipeName, PipeDirection.InOut, 10, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                    {
                        // The callback only signals _mre; the waiting happens below so that
                        // Terminate can end the same wait by signalling the same event.
                        IAsyncResult result = serverStream.BeginWaitForConnection(
                            iar =>
                            {
                                _mre.Set();
                            },
                            null);

                        _mre.WaitOne();
                        // Reset before processing so that the next iteration waits again instead
                        // of passing straight through.
                        _mre.Reset();

                        // IsCompleted is false when the wake-up came from Terminate rather than a
                        // client; the pipe is then disposed unread and the loop exits.
                        if (result.IsCompleted)
                        {
                            serverStream.EndWaitForConnection(result);

                            // コマンド情報(4byte)、データ長(4byte)分受信
                            byte[] dataLengths = ReadSpecifiedBytesFromStream(serverStream, 8);
                            // Bytes 0–3 hold the data type and bytes 4–7 the payload length, in
                            // the machine's byte order; if fewer than 8 bytes arrive, ToInt32
                            // throws and the catch below logs it before a new pipe is created.
                            int dataType = BitConverter.ToInt32(dataLengths, 0);
                            int serverDataLength = BitConverter.ToInt32(dataLengths, 4);

                            // クライアント側から受信
                            DataReceivedEventArgs receiveArg = new DataReceivedEventArgs();

                            receiveArg.ReceivedData = new SHCNamedPipeDataObject
                            {
                                DataType = dataType,
                                Data = ReadSpecifiedBytesFromStream(serverStream, serverDataLength),
                            };

                            // The handler runs on this receive thread, not the UI thread, and the
                            // next client is not accepted until it returns.
                            if (DataReceived != null)
                            {
                                // 受信通知
                                DataReceived(this, receiveArg);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any failure, including one thrown by a DataReceived handler, goes to the
                    // console, and the loop continues with a fresh pipe unless termination was
                    // requested.
                    System.Console.WriteLine(exception.Message);
                }
            }
        }

        /// <summary>
        /// Stream から指定する長さで byte[] 配列を読込
        /// </summary>
        /// <param name="serverStream">読込元Stream</param>
        /// <param name="length">読込長さ</param>
        /// <returns>byte配列</returns>
        private byte[] ReadSpecifiedBytesFromStream(Stream serverStream, int length)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                int currentCount = 0;
                byte[] currentBytes = new byte[4096];

                // Reads in chunks of at most 4096 bytes until length bytes are collected; for
                // length 10000 the reads request 4096, 4096 and 1808. A length of 0 requests
                // nothing and returns an empty array.
                do
                {
                    int readBuffSize = length - currentCount;
                    if (readBuffSize > 4096)
                    {
                        readBuffSize = 4096;
                    }
                    int readSize = serverStream.Read(currentBytes, 0, readBuffSize);
                    // Read returning 0 for a non-zero request means the client closed the pipe, so
                    // the bytes gathered so far are returned, possibly fewer than length.
                    if (readSize == 0 && readBuffSize > 0)
                    {
                        // 接続が切断された
                        break;
                    }

                    ms.Write(currentBytes, 0, readSize);

                    currentCount += readSize;

                } while (currentCount < length);

                // 成功
                return ms.ToArray();
            }
        }
        #endregion

    }
}
