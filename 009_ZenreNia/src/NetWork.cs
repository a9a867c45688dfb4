/*
 * Connects the PC to a FAX device. Set stores the device's address and port. Open chooses the SNMP
 * text encoding, sends a registration message over SNMP, starts a 10-second timer that resends it
 * while no TCP session is active, and runs the UDP listener on a background thread. When the
 * listener raises TcpSignalStart, TcpStart opens TCP to the sender, and ConnectCallback starts a
 * chain of asynchronous receives plus a shared 90-second timer. Each non-empty receive raises
 * Received, and Read then copies the bytes into GetReadBuf's array. Failures reach subscribers as
 * string codes through ConnectErrHandler, and Close sends a closing message and shuts down.
 */
namespace ZenreNia
{
    using System;
    using System.Globalization;
    using System.IO.Ports;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Timers;
    using System.Linq;
    using EvvaVel;

    /// <summary>
    /// ネットワーク制御クラス.
    /// </summary>
    public class NetWork : IDisposable
    {
        // エラーコード
        public static string connectionErr = "";
        // FAXのOID
        private static string faxOid = "1.3.6.1.4.1.2435.2.3.9.2.101.2.12.3.0";
        // FAXに送信するメッセージの雛形
        private static string msgstr = "TYPE=BR;BUTTON=PCFAX;USER=\"{0}\";HOST={1}:54926;APPNUM=2;DURATION={2};";
        // バッファサイズ
        private static int mBufferSize = 4000;
        /// <summary>
        /// Set by Close once the SNMP side is closed, so later Close calls do not send the closing
        /// message again.
        /// </summary>
        private bool isClosed;
        /// <summary>
        /// Becomes true after the first successful EndConnect and is never cleared in this class.
        /// From then on, Write returns false at once on a disconnected socket instead of waiting.
        /// </summary>
        private bool excuteConnected = false;

        /// <summary>
        /// 受信時のデリゲート
        /// </summary>
        public event EventHandler<SerialDataReceivedEventArgs> Received;

        /// <summary>
        /// 接続エラー時のデリゲート
        /// </summary>
        public event EventHandler<ConnectErrorEventArgs> ConnectErrHandler;

        /// <summary>
        /// FAXから到着したデータのバッファ
        /// </summary>
        private byte[] mBuffer = new byte[mBufferSize];

        /// <summary>
        /// ドライバに渡す用のバッファ
        /// </summary>
        private byte[] bybuf = new byte[8200];

        /// <summary>
        /// One instance is reused for every error event, and each raise overwrites ErrorCode, so a
        /// handler that keeps the object sees later codes in it.
        /// </summary>
        private ConnectErrorEventArgs eventArgs = new ConnectErrorEventArgs();

        /// <summary>
        /// FAXメッセージ
        /// </summary>
        private static string message;

        /// <summary>
        /// PC名
        /// </summary>
        private static string pcname;
        /// <summary>
        /// 終了メッセージ
        /// </summary>
        private static string closeMsg;

        /// <summary>
        /// FAXのIPアドレス
        /// </summary>
        private string mFaxIP;

        /// <summary>
        /// FAXのポート番号
        /// </summary>
        private int mFaxPort;

        /// <summary>
        /// UDP処理をまわすスレッドの変数
        /// </summary>
        private Thread mMainJob;

        /// <summary>
        /// ソケット
        /// </summary>
        private Socket mSock;

        /// <summary>
        /// SNMPの監視制御のタイマー
        /// </summary>
        private System.Timers.Timer monitor;

        /// <summary>
        /// 送受信中ならtrue
        /// </summary>
        private bool m_blReceiving;

        /// <summary>
        /// SNMP制御のクラス
        /// </summary>
        private SnmpServer snmp;

        /// <summary>
        /// ソケット接続のクラス
        /// </summary>
        private UdpServer udp;

        /// <summary>
        /// 接続待ち中ならtrue
        /// </summary>
        private bool bWait;

        /// <summary>
        /// 接続リセット中ならtrue
        /// </summary>
        private bool bReseting;

        /// <summary>
        /// FAXの言語コードを取得する
        /// </summary>
        /// <param name="lpszToIpAddr">FAXのIPアドレス</param>
        /// <param name="getCommunityName">Getコミュニティ名</param>
        /// <param name="setCommunityName">Setコミュニティ名</param>
        /// <returns>言語コード</returns>
        [DllImport("BRCUtility.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetLangcode(String lpszToIpAddr, String getCommunityName, String setCommunityName);

        /// <summary>
        /// 受信バッファレングス
        /// </summary>
        private int mRecvBuffLength;

        /// <summary>
        /// タイムアウト時間
        /// </summary>
        private const int timeOut = 90000;

        /// <summary>
        /// 受信タイマー
        /// </summary>
        public static System.Timers.Timer revTimer;

        // コミュニティ名のレジストリパス
        private const string COMMUNITYNAME = "SOFTWARE\\BSInfo\\Community Name";
        /// <summary>
        /// GetCommunityName reads this path on 64-bit Windows and COMMUNITYNAME otherwise.
        /// </summary>
        private const string COMMUNITYNAME64BIT = "SOFTWARE\\WOW6432Node\\BSInfo\\Community Name";
        private const string INTERNAL = "internal";
        private const string PUBLIC = "public";
        private const string GET = "Get";
        private const string SET = "Set";
        private const string Err9998 = "9998";
        private const string Err9999 = "9999";

        /// <summary>
        /// Leaves mSock null and builds no messages. Because message and closeMsg are static, they
        /// keep whatever an earlier NetWork(pcName) built. If none did, Open returns 1, because
        /// SnmpServer.Send rejects a null message.
        /// </summary>
        public NetWork()
        {
        }

        /// <summary>
        /// コンストラクタで送信ソケットを作成してしまう
        /// </summary>
        /// <param name="pcName">PC名</param>
        public NetWork(String pcName)
        {
            // Created unconnected here; TcpStart replaces it with a fresh socket when it starts a
            // connect.
            this.mSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            String hostName = System.Environment.MachineName;
            string pcIpAddress = "";
            // Keeps the last IPv4 address that the DNS lookup returns for this machine; if there
            // is none, HOST in the messages is left empty.
            foreach (IPAddress address in System.Net.Dns.GetHostAddresses(hostName))
            {
                if (address.AddressFamily.ToString() == "InterNetwork")
                {
                    pcIpAddress = address.ToString();
                }
            }
            pcname = pcName;
            // The two messages differ only in DURATION: 360 for the registration that Open and
            // SnmpTimer send, and 0 for the one Close sends. Both are static, so a later instance
            // overwrites them for every instance.
            message = string.Format(CultureInfo.CurrentCulture, msgstr, pcName, pcIpAddress, 360); // FAXに送信するメッセージ
            closeMsg = string.Format(CultureInfo.CurrentCulture, msgstr, pcName, pcIpAddress, 0); // FAXに送信する終了メッセージ
        }

        /// <summary>
        /// Static, so it counts receive callbacks across all instances. ReceiveCallback increments
        /// it, nothing here resets it, and OnTimedEvent compares it with 8.
        /// </summary>
        public static int commandCount = 0;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NetWork()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Only the disposing path releases anything; the finalizer path does nothing. The thread
        /// is aborted while it is alive.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // CA2202 Exception is raised: object 'mSock' can be disposed more than once in method 'NetWork.Dispose(bool)'. To avoid 
                // generating a System.ObjectDisposedException you should not call Dispose more than one time on an object.
                if (this.mSock != null)
                {
                    // Each field is nulled after release, so a second Dispose call finds nothing
                    // left to release.
                    this.mSock.Close();
                    this.mSock = null;
                }

                if (this.udp != null)
                {
                    this.udp.Dispose();
                    this.udp = null;
                }

                if (this.monitor != null)
                {
                    this.monitor.Dispose();
                    this.monitor = null;
                }

                if (this.snmp != null)
                {
                    this.snmp.Dispose();
                    this.snmp = null;
                }

                // CA1065
                // Move this method call to the static Main method, or to a method such as Stop that is only called from within the assembly.
                if (this.mMainJob != null && this.mMainJob.IsAlive)
                {
                    try
                    {
                        // Stops MainJobProc's retry loop; any exception from Abort is ignored, and
                        // the field is cleared either way.
                        this.mMainJob.Abort();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        this.mMainJob = null;
                    }
                }
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="ip">FAXのIPアドレス</param>
        /// <param name="port">FAXのポート番号</param>
        public void Set(String ip, int port)
        {
            // Must run before Open, which returns 1 when mFaxIP is null or empty. mFaxPort is the
            // port TcpStart later connects to.
            mFaxIP = ip;
            mFaxPort = port;
        }
        
        /// <summary>
        /// 読み込みバッファの取得
        /// </summary>
        virtual public byte[] GetReadBuf()
        {
            // Returns the same 8200-byte array every time. Read overwrites its first
            // mRecvBuffLength bytes, and receives are at most 4000 bytes, so each chunk fits.
            return bybuf;
        }

        /// <summary>
        /// 検索/開く
        /// </summary>
        /// <param name="modelName">Model Name</param>
        /// <returns>0:成功 1:失敗</returns>
        public Int32 Open(string modelName)
        {
            // Failures before the registration send, such as an unparsable IP in StartSnmp, are
            // logged and rethrown as MyException; a failed registration send instead returns 1.
            try
            {
                if (String.IsNullOrEmpty(mFaxIP))
                {
                    return 1;
                }

                // Both names come from the registry, defaulting to "internal" for Set and "public"
                // for Get. GetLangcode and SnmpServer both take them.
                String setCommunityName = GetCommunityName("Set");
                String getCommunityName = GetCommunityName("Get");

                // A result of 106 selects UTF-8 for the message bytes; any other value selects the
                // code page that SnmpServer.Send reads from the system locale. CharCode is static,
                // so this choice holds for every SnmpServer.
                if (GetLangcode(mFaxIP, getCommunityName, setCommunityName) == 106)
                {
                    SnmpServer.CharCode = CharRecode.Utf8;
                }
                else
                {
                    SnmpServer.CharCode = CharRecode.Mbs;
                }

                // Created here but started only after the registration succeeds; on failure it
                // stays stopped until Close or Dispose releases it.
                monitor = new System.Timers.Timer(10 * 1000); // 10秒毎に実行

                // SNMP、UDPオブジェクト作成
                snmp = new SnmpServer(modelName, getCommunityName, setCommunityName);
                // Built with the FAX IP; its TcpSignalStart event, wired below, is what drives the
                // TCP connect.
                udp = new UdpServer(mFaxIP);

                // SNMP監視
                snmp.StartSnmp(mFaxIP);

                try
                {
                    // Send makes two default requests and then the set request carrying message,
                    // each waiting for a reply. A false result or an exception makes Open return 1
                    // without starting the timer or the thread.
                    if (snmp.Send(faxOid, message) == false)
                    {
                        return 1;
                    }
                }
                catch (Exception ex)
                {
                    EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                    return 1;
                }

                // snmp receive
                monitor.Elapsed += new ElapsedEventHandler(this.SnmpTimer);
                // From now on SnmpTimer resends the registration every 10 seconds while
                // m_blReceiving is false; TcpStart sets that flag and Reset clears it.
                monitor.Start();

                // UDP
                udp.TcpSignalStart += new EventHandler<EventArgs>(this.TcpStart);
                // The handler is attached before the thread starts, so a signal from the first
                // udp.Run already reaches TcpStart.
                mMainJob = new Thread(this.MainJobProc);
                mMainJob.IsBackground = true;
                mMainJob.Start();
                return 0;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        /// <summary>
        /// RegistryKeyを取得する
        /// </summary>
        /// <returns>コミュニティ名</returns>
        public static String GetCommunityName(String method)
        {

            // Reads the registry value named by method under the Community Name key, using the
            // WOW6432Node path on 64-bit Windows. A missing key or an empty value gives "internal"
            // for "Set" and "public" for anything else; any exception gives "internal" whatever
            // method was asked.
            try {
                Microsoft.Win32.RegistryKey gettingRegistryKey = null;

                if (Environment.Is64BitOperatingSystem)
                {
                    gettingRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(COMMUNITYNAME64BIT);
                }
                else
                {
                    gettingRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(COMMUNITYNAME);
                }

                if (gettingRegistryKey == null)
                {
                    return (method == "Set") ? "internal" : "public";
                }

                // A value that is not a string makes this cast throw, which lands in the catch and
                // returns "internal".
                String comName = (String)gettingRegistryKey.GetValue(method);

                if (String.IsNullOrEmpty(comName))
                {
                    comName = (method == "Set") ? "internal" : "public";
                }

                gettingRegistryKey.Close();
                return comName;

            } catch {
                return "internal";
            }

        }

        /// <summary>
        /// UDP通信
        /// </summary>
        private void MainJobProc()
        {
            // Calls udp.Run until it returns true. After each false it closes the UDP server,
            // waits 500 ms and clears done before running again. With udp null, the thread ends at
            // once.
            bool ret = false;
            if (udp != null)
            {
                while (ret == false)
                {
                    ret = udp.Run();
                    if (ret == false)
                    {
                        udp.Close();
                        Thread.Sleep(500);
                        udp.done = false;
                    }
                }
            }
        }

        /// <summary>
        /// クローズ処理
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // The closing message goes out at most once per instance, because isClosed is set
            // below when the SNMP side closes. Send failures and exceptions are ignored, so
            // shutdown continues regardless.
            if (snmp != null)
            {

                try
                {
                    if (!isClosed)
                    {
                        // Blocks for at least the two 1-second pauses inside SnmpServer.Send, and
                        // longer when replies time out.
                        snmp.Send(faxOid, closeMsg); // FAXにメッセージを送信
                        EvvaVel.Log.Write("End connect");
                    }
                }
                catch
                {
                }
            }

            if (monitor != null)
            {
                // Closing the monitor ends the periodic resends before the SNMP socket is closed
                // below.
                this.monitor.Close();
            }

            if (snmp != null)
            {
                isClosed = true;
                snmp.Close();
            }

            if (udp != null)
            {
                udp.Close();
            }

            // CA1065 Move this method call to the static Main method, or to a method such as Stop that is only called from within the assembly.
            if (this.mMainJob != null && this.mMainJob.IsAlive)
            {
                // Close does not touch mSock or revTimer; mSock is closed only by Reset, which
                // replaces it, or by Dispose. Close always returns true.
                this.mMainJob.Abort();
            }

            return true;
        }

        /// <summary>
        /// FAXと接続をリセットする
        /// </summary>
        public void Reset()
        {
            // Clearing m_blReceiving lets SnmpTimer resume resending. Only a connected socket is
            // shut down and replaced with a new unconnected one. bReseting stops ReceiveCallback
            // from posting another receive, and clearing bWait lets the next TcpSignalStart
            // connect again.
            m_blReceiving = false;
            if (mSock != null && mSock.Connected)
            {
                mSock.Shutdown(SocketShutdown.Both);
                Thread.Sleep(10);
                mSock.Close();
                mSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                bReseting = true;
                bWait = false;
            }
        }

        /// <summary>
        /// 送信
        /// </summary>
        /// <param name="buff">送信データ</param>
        /// <returns>true</returns>
        public bool Write(byte[] buff)
        {
            // Returns false when no socket exists. Otherwise it loops until mSock connects: with
            // no time limit before any connect has succeeded, and returning false at once
            // afterwards if the socket is not connected.
            if (mSock == null)
            {
                return false;
            }

            // Driverの接続要求を待つ
            while (!mSock.Connected)
            {
                if (!mSock.Connected && excuteConnected)
                {
                    return false;
                }
            }
            
            // Any positive count of bytes accepted counts as success; socket errors from Send
            // throw to the caller.
            if (mSock.Send(buff) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 受信
        /// </summary>
        /// <returns>エラー</returns>
        public Int32 Read()
        {
            // Returns the length stored by the last ReceiveCallback and copies that many bytes
            // from mBuffer into bybuf. Zero means not connected or nothing received. The length
            // stays the same until the next receive, so two reads return the same data.
            if (!mSock.Connected)
            {
                return 0;
            }

            if (mRecvBuffLength > 0)
            {
                Array.Copy(mBuffer, 0, bybuf, 0, mRecvBuffLength);
            }

            return mRecvBuffLength;
        }

        /// <summary>
        /// ソケットコネクト
        /// </summary>
        /// <param name="sender">to the UDP object</param>
        /// <param name="args">while args is nothing.</param>
        private void TcpStart(object sender, EventArgs args)
        {
            // Marks the link busy so SnmpTimer stops resending. A connect starts only when no
            // socket is connected and bWait is clear. No error path clears bWait, so later signals
            // are ignored until Reset, even after a failed connect.
            m_blReceiving = true;
            if ((mSock == null || mSock.Connected == false) && bWait == false)
            {
                // The FAX address comes from the UDP sender's remoteIp rather than mFaxIP, paired
                // with the port given to Set.
                IPAddress ipAddress = IPAddress.Parse(((UdpServer)sender).remoteIp);

                IPEndPoint remoteEP = new IPEndPoint(ipAddress, mFaxPort);
                bReseting = false;
                bWait = true;
                EvvaVel.Log.Write(String.Format("Start Connect\tip={0} Port={1}", ipAddress, mFaxPort));

                // The new socket is also passed as the async state, so ConnectCallback ends the
                // connect on this same object.
                mSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                mSock.BeginConnect(remoteEP, new AsyncCallback(this.ConnectCallback), mSock);
                // Logged as soon as BeginConnect returns; the actual outcome is known only in
                // ConnectCallback.
                EvvaVel.Log.Write(String.Format("Connect OK\tip={0} Port={1}", ipAddress, mFaxPort));
            }
        }

        /// <summary>
        /// ソケットコネクト完了
        /// </summary>
        /// <param name="ar">
        /// サーバとの通信状態を格納したSocket型の変数
        /// </param>
        protected void ConnectCallback(IAsyncResult ar)
        {
            // connectionErr is static: a successful connect clears the error of an earlier attempt.
            if (ar == null)
            {
                return;
            }

            Socket s = (Socket)ar.AsyncState;
            try
            {
                // EndConnect throws on failure. A refused connection reports 9998, and any other
                // socket or general error reports 9999; each is raised once through
                // ConnectErrHandler, and the method then returns.
                s.EndConnect(ar);
                excuteConnected = true;
                connectionErr = "";
            }
            catch (SocketException e)
            {
                EvvaVel.Log.Write(e.Message + "\r\n" + e.StackTrace);
                if (e.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    connectionErr = "9998";
                    eventArgs.ErrorCode = connectionErr;
                    if (this.ConnectErrHandler != null)
                    {
                        this.ConnectErrHandler(this, eventArgs);
                    }
                    return;
                }
                else
                {
                    EvvaVel.Log.Write(e.Message + "\r\n" + e.StackTrace);
                    connectionErr = "9999";
                    eventArgs.ErrorCode = connectionErr;
                    if (this.ConnectErrHandler != null)
                    {
                        this.ConnectErrHandler(this, eventArgs);
                    }
                    return;
                }
            }
            catch (Exception e)
            {
                EvvaVel.Log.Write(e.Message + "\r\n" + e.StackTrace);
                connectionErr = "9999";
                eventArgs.ErrorCode = connectionErr;
                if (this.ConnectErrHandler != null)
                {
                    this.ConnectErrHandler(this, eventArgs);
                }
                return;
            }

            if (connectionErr.Equals("9999") || connectionErr.Equals("9998"))
            {
                return;
            }

            // The state holds mSock and a new 4000-byte buffer, which ReceiveCallback reuses for
            // every later receive on this connection.
            StateObject stateObj = new StateObject();
            stateObj.WorkSocket = mSock;
            stateObj.SetBuffer(new byte[mBufferSize]);

            // The first ReceiveCallback changes 2031 to the text "null". The check after the
            // 5-second pause therefore raises 2031 only when no receive completed in that time.
            if (connectionErr == "")
                connectionErr = "2031";

            //定時処理開始
            if (revTimer == null)
            {
                // revTimer is static and created once, with the creating instance's OnTimedEvent
                // as its handler. Later connects from any instance restart this same timer with a
                // fresh 90000 ms (90-second) countdown, and it repeats while enabled.
                revTimer = new System.Timers.Timer(timeOut);
                revTimer.Elapsed += new ElapsedEventHandler(this.OnTimedEvent);
            }
            if (revTimer.Enabled)
            {
                revTimer.Stop();
                revTimer.Interval = timeOut;
            }
            revTimer.Start();

            // Starts the receive chain on s, the socket whose connect just finished, using the
            // buffer in stateObj.
            s.BeginReceive(stateObj.GetBuffer(), 0, mBufferSize, 0, new AsyncCallback(ReceiveCallback), stateObj);

            // This pause runs on the connect callback thread, so a 2031 report comes at least 5
            // seconds after the connection.
            Thread.Sleep(5000);
            if (connectionErr == "2031")
            {
                eventArgs.ErrorCode = connectionErr;
                if (this.ConnectErrHandler != null)
                {
                    this.ConnectErrHandler(this, eventArgs);
                }
                return;
            }
        }

        /// <summary>
        /// 受信時のコールバック関数
        /// </summary>
        /// <param name="ar">
        /// サーバとの通信状態を格納したSocket型の変数と
        /// サーバから受信したデータを格納したbyte[]型の変数
        /// が格納されたStateObject型の変数
        /// </param>
        protected void ReceiveCallback(IAsyncResult ar)
        {
            // The first callback after a connect, successful or not, replaces 2031 with the
            // literal text "null", which keeps ConnectCallback's delayed check silent.
            if (connectionErr == "2031")
            {
                connectionErr = "null";
            }
            if (ar == null)
            {
                return;
            }

            StateObject state = (StateObject)ar.AsyncState;
            Socket s = state.WorkSocket;

            try
            {
                // Rises on every callback, including callbacks whose EndReceive throws.
                commandCount++;
                // EndReceive returns 0 when the FAX closes the connection, which leads to the 5000
                // branch below.
                mRecvBuffLength = s.EndReceive(ar);
                //定時処理開始
                if (revTimer.Enabled)
                {
                    // The timer is restarted only while it is running, so OnTimedEvent fires 90
                    // seconds after the last receive.
                    revTimer.Stop();
                    revTimer.Interval = timeOut;
                    revTimer.Start();
                }
            }
            catch
            {
            }

            if (mRecvBuffLength > 0)
            {
                // mBuffer now refers to the state buffer itself, the same array the next
                // BeginReceive writes into; Read copies from it.
                mBuffer = state.GetBuffer();
                if (this.Received != null)
                {
                    // Handlers get a null sender and null args; the bytes are reachable only
                    // through Read and GetReadBuf.
                    Received(null, null); // 受信時のデリゲート イベントが発火したときに実行したいメソッド
                }

                // bReseting is set by Reset and cleared by TcpStart; while it is set, the chain
                // ends here instead of posting another receive.
                if (bReseting == false)
                {
                    try
                    {
                        s.BeginReceive(state.GetBuffer(), 0, mBufferSize, 0, new AsyncCallback(ReceiveCallback), state);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // A zero-length receive reports 5000 and ends the receive chain.
                eventArgs.ErrorCode = "5000";
                if (this.ConnectErrHandler != null)
                {
                    this.ConnectErrHandler(this, eventArgs);
                }
            }
        }
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Reports 2031 whenever the static callback count is anything other than exactly 8
            // when the timer fires.
            if (commandCount != 8)
            {
                eventArgs.ErrorCode = "2031";
                if (this.ConnectErrHandler != null)
                {
                    this.ConnectErrHandler(this, eventArgs);
                }
            }
        }

        /// <summary>
        /// 監視用タイマー
        /// </summary>
        /// <param name="source">The source of the event.</param>
        /// <param name="e">An ElapsedEventArgs that contains the event data.</param>
        private void SnmpTimer(object source, ElapsedEventArgs e)
        {
            // Resends the registration only while no TCP session is marked active, and reports
            // 2031 when the send gets no reply. Each send blocks the timer thread for at least 2
            // seconds.
            if (!m_blReceiving)
            {
                if (!snmp.Send(faxOid, message))
                {
                    eventArgs.ErrorCode = "2031";
                    if (this.ConnectErrHandler != null)
                    {
                        this.ConnectErrHandler(this, eventArgs);
                    }
                }
            }
        }
    }
}
