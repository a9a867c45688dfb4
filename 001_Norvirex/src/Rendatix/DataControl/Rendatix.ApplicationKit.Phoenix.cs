/*
 * Drives a device's session-based HTTP service. BrSerioControlImpl opens a session, registers
 * copy, scan and device-status commands, sends sub-commands and command deletions, polls events,
 * and closes the session. CreateSession posts to create_session, parses the returned id and stores
 * it in a BrSessionControl, which is where getSessionId reads it from; every public command method
 * first requires that id and sends it as a query parameter. Session and command requests share one
 * request factory, while event fetches use a second factory that closes connections. URLs are
 * rebuilt on each call from the static scheme prefix and the configured node name.
 */
namespace Rendatix.DataControl
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using Rendatix.Connection.Network.DataControlHttp;
    using System.Threading.Tasks;
    using System.Text;
    using System.IO;
    using System.Threading;
    using System.Xml.Serialization;

    /// <summary>
    /// Static helper that gives the same copy-capability decision as
    /// BrSerioControlImpl.IsInputStrApplicableCopy without needing an instance.
    /// </summary>
    static public class BrSerioControlUtility
    {
        public static bool IsInputStrApplicableCopy(IBrSerioCapabilities caps)
        {
            // SerioプロパティがNULLなら、複写可能とみなす。
            if (null == caps)
                return true;

            // Serioプロパティが存在し、Copyプロパティも存在するなら、複写可能とみなす。
            if (null != caps.getCopy())
                return true;

            // Serioプロパティが存在しても、Copyプロパティが存在しないなら、グループコピー装置からの
            // 応答とみなして、複写不可とみなす。
            return false;
        }
        public static int INVALID = -1;
    }


    /**
     * シリアルサービス接続用のライブラリ。<br>
     * シリアルサービスへの接続を行います。<br>
     */
    public class BrSerioControlImpl : BrHttpControl , IBrSerioControl
    {
        /// <summary>
        /// Mutable holder for the connection settings: user name, password, node name and user
        /// agent. Each setter returns the same instance, so calls can be chained, for example new
        /// Config().setNodeName(n).setUA(ua).
        /// </summary>
        public class Config : IBrSerioControlConfig
        {
            public Config() { }
            public string username;
            public string password;
            public string nodeName;
            /// <summary>
            /// User agent string; the control passes it to its base class when it is constructed.
            /// </summary>
            public string UA;

            public string getPhoenixUsername()
            {
                return username;
            }

            public string getPhoenixPassword()
            {
                return password;
            }
            /** （内部用API）この装置のノード名（xxx.local形式）取得します。 */
            public string getPhoenixNodeName()
            {
                return this.nodeName;
            }

            public string getPhoenixUA() {
                return this.UA;
            }

            /** シリアルサービスにアクセスするためのユーザー名を設定します。 */
            public IBrSerioControlConfig setUsername(string username)
            {
                this.username = username;
                return this;
            }

            /** シリアルサービスにアクセスするためのパスワードを設定します。 */
            public IBrSerioControlConfig setPassword(string password)
            {
                this.password = password;
                return this;
            }

            /** （内部用API）この装置のノード名（xxx.local形式）を設定します。 */
            public IBrSerioControlConfig setNodeName(string nodeName)
            {
                this.nodeName = nodeName;
                return this;
            }

            /** device's user agent */
            public IBrSerioControlConfig setUA(string uA) {
                this.UA = uA;
                return this;
            }
        }

        /**
         * インスタンス対して、設定情報を返却します。
         * @return 設定情報
         */
        public IBrSerioControlConfig getConfig() {
            return this.config;
        }

        /**
         * インスタンスに対して、設定情報を設定します。<br/>
         * 設定情報が更新された場合には非同期で呼ばれます。<br/>
         * @param config SerioControlの設定情報
         */
        public void setConfig(IBrSerioControlConfig config) {
            // Values are copied into the existing config object rather than replacing the
            // reference. The field is readonly, and this same instance was handed to both request
            // factories when they were built. URI_BASE reads the node name on every call, so a new
            // node name applies to the next request that is built.
            this.config.setNodeName(config.getPhoenixNodeName());
            this.config.setUA(config.getPhoenixUA());
            this.config.setUsername(config.getPhoenixUsername());
            this.config.setPassword(config.getPhoenixPassword());
        }

        /// <summary>
        /// Shared with the request factories and read by URI_BASE on each request.
        /// </summary>
        protected readonly IBrSerioControlConfig config;
        private IBrSerioShutdownListener shutdownListener;
        /// <summary>
        /// Scheme prefix shared by every instance. The static constructor sets it to https, and
        /// setSecureConnection can change it at any time.
        /// </summary>
        protected static String HTTP_PREFIX;
        private IBrSerioEventListener serioEventListener;
        /// <summary>
        /// The session factory also serves as ioJobFactory. Creating and deleting sessions, and
        /// registering, sub-commanding and deleting commands, therefore all go through one factory.
        /// </summary>
        private BrHttpRequestFactory sessionFactory;
        private BrHttpRequestFactory ioJobFactory;
        /// <summary>
        /// Used only for event fetches. Unlike the session factory, it is built with
        /// ConnectionClose set.
        /// </summary>
        private BrHttpRequestFactory eventFactory;
        protected static String HEADER_ACCEPT = "*/*; q=0.5";
        protected static String HEADER_ACCEPT_ENCODING = "gzip, deflate";
        public static int INVALID = -1;

        /// <summary>
        /// Create-session and register-command responses must carry exactly this content type. A
        /// value with extra parameters, such as a charset suffix, fails the Equals check and raises
        /// BrSerioIOException.
        /// </summary>
        private static String CONTENTTYPE_URLENCODED = "application/x-www-form-urlencoded";
        private static String FIELD_SESSION_ID = "session_id";
        private static String FIELD_COMMAND_ID = "command_id";
        /// <summary>
        /// Guards listener assignment in setOnSerioEventListener.
        /// </summary>
        private object lockObj = new object();
        /// <summary>
        /// Token for the one-second wait before a session is created. It is replaced with a new
        /// source after a cancellation, so that later waits do not end immediately.
        /// </summary>
        private CancellationTokenSource mCanceller = new CancellationTokenSource();
        /// <summary>
        /// Holds the live session. Null means no session, and getSessionId then reports INVALID.
        /// </summary>
        private BrSessionControl mSessionControl;

        static BrSerioControlImpl()
        {
            // Makes https the default scheme before any instance builds a URL.
            setSecureConnection(true);
        }

        /**
         * @param config シリアルサービスへの接続設定情報
         */
        public BrSerioControlImpl(IBrSerioControlConfig config) : base(config.getPhoenixUA()) {
            this.config = config;
            sessionFactory = createSessionFactory();
            ioJobFactory = sessionFactory;  // 複数の同時アクセスは認められていない。ならばセッションの排他アクセスでよいと思われる
            eventFactory = createEventFactory();
        }

        // セッション確立またはロックしているかどうか。
        private bool mTrueIfSessionLock = false;
        // シャットダウンしたかどうか。
        private bool trueIfShutdowned = false;
        /** サービスとの関連を遮断 */
        public async Task shutdown() {
            // The flag is set before any await, so a second or concurrent call returns at once
            // instead of deleting the session twice.
            if (this.trueIfShutdowned)
                return;

            this.trueIfShutdowned = true;

            if (this.getSessionId() != BrSerioControlImpl.INVALID)
            {
                // The forced unlock deletes even a session that was created with the lock. If this
                // throws, the exception leaves shutdown before the listener is notified.
                await this.DeleteSession(true).ConfigureAwait(false);
            }

            this.callOnSerioShutdown();
        }

        private void callOnSerioShutdown()
        {
            if (null == this.shutdownListener)
                return;

            // The listener field is cleared before the callback, so the listener fires at most
            // once, even if the callback calls shutdown again.
            IBrSerioShutdownListener p = this.shutdownListener;
            this.shutdownListener = null;
            p.onSerioShutdown(this);
        }

        public void setOnShutdownListener(IBrSerioShutdownListener listener)
        {
            this.shutdownListener = listener;
        }

        /** セッションが予約されている場合は、同じセッションIDを返却します。
         *  2014/06/20改定。通電後いきなりCreate-Sessionを投げると、装置によっては落ちることが判明。
         *  仕方ないので、最初のCreate-Session前に1000msのWaitを挟む。ただし、一度でもSessionが成功したこ
         *  とがある場合は除外する。
        */
        public async Task<int> CreateSession(bool trueIfSessionLock)
        {
            // If a session already exists, its id is returned without contacting the device. The
            // lock flag is left unchanged in that case, even when trueIfSessionLock is true.
            int ret = this.getSessionId();
            if (ret != BrSerioControlImpl.INVALID)
                return this.getSessionId();

            // This delay runs on every call that finds no existing session, not only the first
            // one. A cancellation surfaces as BrSerioIOException before any request is sent.
            await this.wait1sForHwBug().ConfigureAwait(false);
            try
            {

                HttpContent content = new StringContent("",
                        System.Text.Encoding.UTF8);
                using (BrHttpResponse response = await this.sessionFactory
                                .BuildPostRequest(this.URL_CREATE_SESSION(), content)
                                .Execute().ConfigureAwait(false))
                {

                    if (!response.ContentType.Equals(BrSerioControlImpl.CONTENTTYPE_URLENCODED))
                    {
                        throw new BrSerioIOException("createSession error contenttype="
                                                + response.ContentType);
                    }
                    using (Stream inputStr = response.ResponseStream)
                    using (StreamReader reader = new StreamReader(inputStr))
                    {
                        // Only the first line of the body is parsed. For example, "session_id=42"
                        // splits into ["session_id","42"] and yields 42. The key check uses
                        // Contains, so a key that merely includes session_id also passes.
                        String[] nvp = reader.ReadLine().Split(new char[] {'='});
                        if (nvp == null || nvp.Length < 2)
                        {
                            throw new BrSerioIOException(
                                    "createSession not exist content");
                        }
                        if (!nvp[0].Contains(BrSerioControlImpl.FIELD_SESSION_ID))
                        {
                            throw new BrSerioIOException(
                                    "createSession not exist 'session_id'");
                        }
                        if (!int.TryParse(nvp[1], out ret)) {
                            throw new BrSerioIOException("createSession illigal session_id value");
                        }
                    }
                    
                }
                
                // The session exists only from this point on. Any exception above leaves
                // mSessionControl null, so getSessionId keeps returning INVALID. The new control
                // starts in idle mode.
                mSessionControl = new BrSessionControl(this, ret, this.serioEventListener);
                mSessionControl.setOnSerioEventListener(this.serioEventListener);
                mSessionControl.setIdleMode();
                if (trueIfSessionLock == true) {
                    mTrueIfSessionLock = true;
                }
                return ret;

            }
            catch (WebException e)
            {
                // The error response is disposed after its status is read. The message carries the
                // HTTP status when a response exists, and otherwise the WebException status.
                using (var response = (HttpWebResponse) e.Response)
                {
                    throw new BrSerioIOException("createSession status="
                                                    + (response != null ? response.StatusCode.ToString() : e.Status.ToString()), e);
                }
            }
        }

        /// <summary>
        /// Creates a session without the lock, so a later plain DeleteSession can close it.
        /// </summary>
        public async Task<int> CreateSession() {
            int ret = await this.CreateSession(false).ConfigureAwait(false);
            return ret;
        }

        /**
         * <pre>
         * 固定定数：Create-Session後、インターバルをおかないと、装置がダウンすることが判明。
         * 唯一使用する外部通電シーンの時だけ、その後の初回Create-Sessionでのインターバルをユーティリティで求める。
         * </pre>
         * @throws BrSerioIOException
         */
        private async Task wait1sForHwBug() {
            // Fixed one-second delay; the only way to end it early is through mCanceller.
            int sleepMilliS = 1000;
            try
            {
                await Task.Delay(sleepMilliS, this.mCanceller.Token).ConfigureAwait(false);
            }
            catch(OperationCanceledException ioe){
                // A cancelled source stays cancelled, so it is swapped for a fresh one before the
                // exception is rethrown.
                this.mCanceller = new CancellationTokenSource();
                throw new BrSerioIOException("intterupt", ioe);
            }
        }

        /** serio Control機能削除済みとする。<br/>
         *  明示的に削除しないと再度createSessionができないとするのはUI的によくない。
         */
        public async Task DeleteSession(bool trueIfForceUnlock = false) {
            // The id is captured first, because getSessionId returns INVALID as soon as
            // mSessionControl is cleared below.
            int sessionId = this.getSessionId();
            if (sessionId == BrSerioControlImpl.INVALID) {
                return;
            }
            // A session created with the lock survives ordinary delete calls; only
            // trueIfForceUnlock gets past this check.
            if (!trueIfForceUnlock && mTrueIfSessionLock) {
                return;
            }
            mTrueIfSessionLock = false;
            // Local session state is torn down before the request is sent. If the POST then fails,
            // this object already reports no session.
            if (mSessionControl != null) {
                mSessionControl.Shutdown();
                mSessionControl = null;
            }

            Uri url = this.URL_DELETE_SESSION();
            // The session id goes into the query string, and the POST body is empty.
            url = BrTool.Set(url, BrSerioControlImpl.FIELD_SESSION_ID, sessionId.ToString());

            HttpContent content = new StringContent("",
                    System.Text.Encoding.UTF8);

            // The response is disposed unread; only an exception from Execute signals failure.
            using (await this.sessionFactory.BuildPostRequest(url, content)
                                .Execute().ConfigureAwait(false))
            {
            }
        }

        protected int getSessionIdOrException()
        {
            // Every public command method goes through this check, so none of them sends a request
            // without a session.
            var sessionId = this.getSessionId();
            if (sessionId == BrSerioControlImpl.INVALID)
                throw BrSerioControlImpl.SESSION_NOT_FOUND_EXCEPTION;
            return sessionId;
        }

        /**
         * コピージョブを実行します。
         * 
         * @param ioCopy BrIoCopy
         * @return コマンドID
         */
        public async Task<int> ExecuteCopy(BrIoCopy ioCopy) {
            var sessionId = this.getSessionIdOrException();

            BrSerioCommands command = new BrSerioCommands();
            command.setIoCopy(ioCopy);

            // The device assigns the command id returned here. Callers pass it to ExecuteContinue
            // and ExecuteCancel.
            var cid = await this.ExecuteRegisterCommand(sessionId, command)
                .ConfigureAwait(false);
            
            // The session is switched to I/O-job mode only after a copy command has been
            // registered; scan and status commands leave the mode as it is.
            if (this.mSessionControl != null)this.mSessionControl.setIoJobMode();
            
            return cid;
        }

        /**
         * <pre>
         * コピー関連の文字列判定に使うAPI
         * 装置がaction文字列を発行すると毎度コピージョブと認識するのだが、
         * 他社装置には厄介なことが起こった。
         * そのためにActionはCopyが入った場合だけ、コピー処理結果の文字列だと認識することにした。
         * </pre>
         * @param caps
         * @return
         */
        public static bool IsInputStrApplicableCopy(IBrSerioCapabilities caps)
        {
            // SerioプロパティがNULLなら、複写可能とみなす。
            if (null == caps)
                return true;

            // Serioプロパティが存在し、Copyプロパティも存在するなら、複写可能とみなす。
            if (null != caps.getCopy())
                return true;

            // Serioプロパティが存在しても、Copyプロパティが存在しないなら、グループコピー装置からの
            // 応答とみなして、複写不可とみなす。
            return false;
        }

        /**
         * 処理を継続したい場合に呼び出します。<br>
         * ※Note 先勝ちな処理なので、ユーザUIがあるなら装置に渡っているだろうと考えて、結果は受け取らない。
         * 
         * @param ioContinue BrIoContinue
         * @throws BrSerioIOException
         */
        public async Task ExecuteContinue(int cid, BrIoContinue ioContinue) {
            var sessionId = this.getSessionIdOrException();

            BrSerioCommands command = new BrSerioCommands();
            command.setIoContinue(ioContinue);

            // No response body is read, so no result comes back to the caller.
            await this.ExecuteRegisterSubCommand(sessionId, cid, command).ConfigureAwait(false);
        }

        /**
         * Operation-Requestでキャンセルを送ります
         * @throws BrSerioIOException
         */
        public async Task ExecuteCancel(int cid) {
            var sessionId = this.getSessionIdOrException();

            // Cancelling is done by deleting the command. When the device answers 400, the error
            // code it returns is carried in the thrown exception.
            await this.ExecuteDeleteCommand(sessionId, cid).ConfigureAwait(false);
        }

        /**
         * スキャンコマンドを登録します。
         * 
         * @param ioScanAndSend BrIoScanAndSend
         * @return コマンドID
         */
        public async Task<int> ExecuteScanAndSend(BrIoScanAndSend ioScanAndSend) {
            var sessionId = this.getSessionIdOrException();
            var command = new BrSerioCommands();
            // Unlike ExecuteCopy, this does not change the session mode after registering.
            command.setIoScanAndSend(ioScanAndSend);

            var cid = await this.ExecuteRegisterCommand(sessionId, command)
                .ConfigureAwait(false);

            return cid;

        }

        /**
         * 装置の状態をシリアルサービス側に通知します。<br>
         * シリアルサービス側は装置の状態を考慮して、コマンドの登録を拒否する場合があり
         * ます。
         * 
         * @param notifyDevStatus BrNotifyDevStatus
         * @return コマンドID
         */
        public async Task<int> ExecuteNotifyDevStatus(
                BrNotifyDevStatus notifyDevStatus) {

            var sessionId = this.getSessionIdOrException();
            var command = new BrSerioCommands();
            command.setNotifyDevStatus(notifyDevStatus);

            var cid = await this.ExecuteRegisterCommand(sessionId, command).ConfigureAwait(false);
            return cid;
        }

        /**
         * Operation-Request(RegisterCommand) メインスレッドで実行しない。
         * 
         * @param SessionId セッションID
         * @param cmd 登録するコマンド
         * @return command_id
         * @throws IOException
         */
        private async Task<int> ExecuteRegisterCommand(int SessionId, BrSerioCommands cmd) {
            try {

                Uri url = this.URL_REGISTER_COMMAND();
                // The command is serialized as a SerioCommands XML document, and the session id
                // travels in the query string.
                url = BrTool.Set(url, "session_id", SessionId.ToString());

                BrXmlHttpContent content = BrXmlHttpContent.Create(
                        BrSerioCommands.NAMESPACE_DICTIONARY, "SerioCommands", cmd);


                using (BrHttpResponse response = await this.ExecutePost(this.ioJobFactory,
                                                            url, content).ConfigureAwait(false))
                {
                    if (!response.ContentType.Equals(CONTENTTYPE_URLENCODED)) {
                        throw new BrSerioIOException("registerCommand error contenttype="
                                + response.ContentType);
                    }
                    using (Stream inputStr = response.ResponseStream)
                    using (StreamReader reader = new StreamReader(inputStr))
                    {
                        // The response has the form "command_id=7" and yields 7. As with session
                        // creation, the key only needs to contain command_id.
                        String[] nvp = reader.ReadLine().Split(new char[] {'='});
                        if (nvp == null || nvp.Length < 2)
                        {
                            throw new BrSerioIOException(
                                    "registerCommand not exist content");
                        }
                        if (!nvp[0].Contains(BrSerioControlImpl.FIELD_COMMAND_ID))
                        {
                            throw new BrSerioIOException(
                                    "registerCommand not exist 'command_id'");
                        }
                        int ret;
                        if (!int.TryParse(nvp[1], out ret))
                        {
                            throw new BrSerioIOException("registerCommand illigal session_id value");
                        }
                        return ret;
                    }
                }

            } catch (WebException e) {
                // The message carries the HTTP status when the device answered, and otherwise the
                // WebException status such as a timeout or a connection failure.
                var response = e.Response as HttpWebResponse;
                throw new BrSerioIOException("registerCommand status="
                        + (response != null ? response.StatusCode.ToString() : e.Status.ToString()), e);
            }
        }

        /**
         * Operation-Request(registerSubCommand) メインスレッドで実行しない。
         * 
         * @param sessionId
         * @param cid commandId
         * @param cmd 操作コマンドParam
         * @throws IOException
         */
        private async Task ExecuteRegisterSubCommand(int sessionId, int cid, BrSerioCommands cmd) {

            // Public callers have already been checked by getSessionIdOrException; this guard only
            // returns quietly for a direct call with INVALID.
            if (sessionId == BrSerioControlImpl.INVALID) {
                return;
            }

            try {

                Uri url = this.URL_REGISTER_SUBCOMMAND();
                // Both session_id and command_id are added to the query string before the XML body
                // is posted.
                url = BrTool.Set(url, BrSerioControlImpl.FIELD_SESSION_ID, sessionId.ToString());

                url = BrTool.Set(url, BrSerioControlImpl.FIELD_COMMAND_ID, cid.ToString());

                BrXmlHttpContent content = BrXmlHttpContent.Create(
                        BrSerioCommands.NAMESPACE_DICTIONARY, "SerioCommands", cmd);

                using (await this.ExecutePost(this.ioJobFactory,
                                                             url, content).ConfigureAwait(false))
                {
                }
            } catch (WebException e) {
                var response = e.Response as HttpWebResponse;
                throw new BrSerioIOException("registerSubCommand status="
                                       + (response != null ? response.StatusCode.ToString() : e.Status.ToString()), e);
            }
        }

        /**
         * Operation-Request(DeleteCommand) メインスレッドで実行しない。
         * @param sessionId
         * @param cid
         * @throws IOException
         */
        private async Task ExecuteDeleteCommand(int sessionId, int cid) {

            if (sessionId == BrSerioControlImpl.INVALID) {
                return;
            }

            try {

                // The request is sent through ioJobFactory, which is the same factory used for
                // session requests.
                Uri url = this.URL_DELETE_COMMAND();
                url = BrTool.Set(url, BrSerioControlImpl.FIELD_SESSION_ID, sessionId.ToString());

                url = BrTool.Set(url, BrSerioControlImpl.FIELD_COMMAND_ID, cid.ToString());

                HttpContent content = new StringContent("",
                        System.Text.Encoding.UTF8);

                using (await this.ioJobFactory.BuildPostRequest(url, content).Execute().ConfigureAwait(false))
                {
                }
            } catch (WebException e) {
                // With no response, for example on a connection failure, only the WebException
                // status can be reported.
                if (e.Response == null)
                {
                    throw new BrSerioIOException("deleteCommand status=" + e.Status, e);
                }
                using (WebResponse webResponse = e.Response)
                {
                    var response = (HttpWebResponse) webResponse;
                    // Only a 400 response has its body parsed for a device error code. Other
                    // statuses are thrown without a code.
                    if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // The fallback is INVALID (-1), so a 400 response without a usable
                        // "ErrorCode=n" line still throws, with code -1.
                        int ec = this.ReadErrorCode(webResponse.GetResponseStream(), BrSerioControlImpl.INVALID);
                        throw new BrSerioIOException("deleteCommand status="
                                + response.StatusCode, e, ec);
                    }
                    throw new BrSerioIOException("deleteCommand status="
                            + response.StatusCode, e);
                }

            }
        }

        /**
         * Event-Request メインスレッドで実行しない。
         * 
         * @return BrSerioEvent
         * @throws BrSerioIOException
         */
        public async Task<BrSerioEvent> ExecuteFetch() {
            // Called repeatedly to poll for events. Each call returns at most one event, or null.
            var sessionId = getSessionIdOrException();

            try {

                Uri url = this.URL_FETCH();
                url = BrTool.Set(url, BrSerioControlImpl.FIELD_SESSION_ID, sessionId.ToString());

                using (BrHttpResponse response = await this.ExecuteGet(this.eventFactory,
                                                               url).ConfigureAwait(false))
                {
                    // A 204 reply means no event is pending, and the method returns null rather
                    // than throwing.
                    if (response.StatusCode == HttpStatusCode.NoContent)
                    {
                        // httpResponseCode が「200ok」以外
                        // 204noContentでここに来る
                        return null;
                    }

                    BrSerioEvent ev = null;
                    int evSessionId = BrSerioControlImpl.INVALID;
                    using (Stream res = response.ResponseStream)
                    {
                        // The multipart parser needs the boundary from the response Content-Type,
                        // so the header is copied onto the wrapped stream.
                        BrMultipartContents ds = await BrMultipartContents.Create(
                                new StreamContent(res)
                                {
                                    Headers = {
                                        ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(response.ContentType)
                                    }
                                }).ConfigureAwait(false);

                        foreach (BrMultipartContentBase content in ds.Contents) {
                            // Only leaf parts are inspected; nested multipart parts are skipped.
                            if (content.IsMultipart != true) {

                                BrMultipartContent mpContent = content as BrMultipartContent;

                                String bodyName = mpContent.BodyName;
                                if (!string.IsNullOrEmpty(bodyName))
                                {
                                    // The part name is matched without regard to case. If several
                                    // Event parts arrive, the last one deserialized wins.
                                    if (bodyName.Equals("Event", StringComparison.OrdinalIgnoreCase))
                                    {
                                        using (var bas = new MemoryStream(mpContent.ContentBody))
                                        {
                                            XmlSerializer s = new XmlSerializer(
                                                typeof(BrSerioEvent));
                                            ev = (BrSerioEvent) s.Deserialize(bas);
                                            continue;
                                        }
                                    }
                                    else if (bodyName.Equals("session_id"))
                                    {
                                        using (var bas = new MemoryStream(mpContent.ContentBody))
                                        using(var reader = new StreamReader(bas))
                                        {
                                            String readline = reader.ReadLine();
                                            if (readline == null)
                                            {
                                                continue;
                                            }
                                            String[] nvp = readline.Split(new char[] { '=' });
                                            if (nvp.Length < 2)
                                            {
                                                continue;
                                            }
                                            if (!nvp[0].Equals("session_id", StringComparison.OrdinalIgnoreCase))
                                            {
                                                continue;
                                            }
                                            if (!int.TryParse(nvp[1], out evSessionId))
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }

                    // A response with no Event part yields null, even if it carried a session id.
                    if (ev == null) {
                        return null;
                    }
                    // The parsed session id overrides the event's own value only when one was
                    // read.
                    if (evSessionId != BrSerioControlImpl.INVALID) {
                        ev.setSessionId(evSessionId);
                    }
                    return ev;
                }


            } catch (WebException e)
            {
                var msg = e.Message;
                throw e;
            }
        }

        protected void DispatchWhenFetchIntervalComming() {
            // The field is copied to a local, so a concurrent DeleteSession that clears it cannot
            // cause a null dereference between the check and the call.
            var control = mSessionControl;
            if (control == null)
                return;
            control.DispatchWhenFetchIntervalComming();
        }

        private int ReadErrorCode(Stream inputStr, int defaultValue)
        {
            String[] nvp = null;
            using (StreamReader reader = new StreamReader(inputStr))
            {
                // Reads only the first body line. For example, "ErrorCode=12" yields 12; any other
                // shape returns defaultValue.
                nvp = reader.ReadLine().Split(new char[] {'='});
            }
            if (nvp == null || nvp.Length < 2)
            {
                return defaultValue;
            }
            if (!nvp[0].Contains("ErrorCode"))
            {
                return defaultValue;
            }
            int code;
            if (!int.TryParse(nvp[1], out code))
            {
                return defaultValue;
            }
            return code;
        }

        // 装置暫定証明書
        protected static bool Cert(Object sender,
                X509Certificate certificate, X509Chain chain,
                SslPolicyErrors sslPolicyErrors) {
            return true;
        }

        private BrHttpRequestFactory createSessionFactory()
        {
            // Requests are retried up to three times, with redirects off and an 8 KB buffer. This
            // factory serves both session and command requests.
            return new BrHttpRequestFactory(
                new BrHttpRequestFactory.RequestInitializeContext() {
                    RetryCount = 3,
                    Accept = HEADER_ACCEPT,
                    AcceptEncoding = HEADER_ACCEPT_ENCODING,
                    AllowAutoRedirect = false,
                    BufferSize = 8192,
                    Config = this.config,
                    CertificateValidationCallback = Cert
                });
        }

        private BrHttpRequestFactory createEventFactory()
        {
            // Same settings as the session factory, plus ConnectionClose, so each event fetch uses
            // its own connection.
            return new BrHttpRequestFactory(
                new BrHttpRequestFactory.RequestInitializeContext() {
                    RetryCount = 3,
                    Accept = HEADER_ACCEPT,
                    AcceptEncoding = HEADER_ACCEPT_ENCODING,
                    AllowAutoRedirect = false,
                    BufferSize = 8192,
                    ConnectionClose = true,
                    Config = this.config,
                    CertificateValidationCallback = Cert
                });
        }

        /* セッションID取得 */
        public int getSessionId() {
            // The session id lives in mSessionControl; CreateSession sets it and DeleteSession
            // clears it.
            if (this.mSessionControl == null) {
                return BrSerioControlImpl.INVALID;
            }
            return mSessionControl.SessionId;
        }

        private String URI_BASE()
        {
            return String.Format(HTTP_PREFIX + "{0}/serio_smp",
                    config.getPhoenixNodeName());
        }

        private Uri URL_CREATE_SESSION()
        {
            return new Uri(URI_BASE() + "/create_session");
        }

        private Uri URL_DELETE_SESSION()
        {
            return new Uri(URI_BASE() + "/session/delete");
        }

        private Uri URL_FETCH()
        {
            return new Uri(URI_BASE() + "/session/event/fetch");
        }

        private Uri URL_REGISTER_COMMAND()
        {
            return new Uri(URI_BASE() + "/session/register_command");
        }

        private Uri URL_REGISTER_SUBCOMMAND()
        {
            return new Uri(URI_BASE() + "/session/command/register_subcommand");
        }

        private Uri URL_DELETE_COMMAND()
        {
            return new Uri(URI_BASE() + "/session/command/delete");
        }

        public const int ERROR_CODE_SESSION_NOT_FOUND = -10;
        protected static BrSerioIOException SESSION_NOT_FOUND_EXCEPTION =
            new BrSerioIOException(
                    "session has not been created. please call #createSession .",
                    BrSerioControlImpl.ERROR_CODE_SESSION_NOT_FOUND);

        /// <summary>
        /// Changes the scheme for every instance. URLs are built per call, so the change applies to
        /// the next request of each instance.
        /// </summary>
        public static void setSecureConnection(bool trueIfSecure) {
            if (trueIfSecure)
            {
                BrSerioControlImpl.HTTP_PREFIX = "https://";
            }
            else
            {
                BrSerioControlImpl.HTTP_PREFIX = "http://";
            }
        }

        /**リスナ設定*/
        public void setOnSerioEventListener(IBrSerioEventListener listener) {

            // Under the lock, both the stored listener and the live session's listener are updated
            // together. A listener set before a session exists is handed to the next
            // BrSessionControl that CreateSession builds.
            lock (this.lockObj)
            {
                this.serioEventListener = listener;
                if (this.mSessionControl != null)
                {
                    this.mSessionControl.setOnSerioEventListener(listener);
                }
            }
        }
    }
}
