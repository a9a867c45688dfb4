/*
 * Drives a device session over HTTP. CreateSession posts to create_session and parses the returned
 * session_id. Job commands (copy, scan-and-send, device status) are then posted as SerioCommands
 * XML to register_command, and each reply carries a command_id. That id is passed back for
 * continue sub-commands and for delete to cancel a job, while ExecuteFetch polls for SerioEvent
 * messages in a multipart reply. The open session lives in a BrSessionControl that also holds the
 * event listeners and is switched between idle and io-job modes. DeleteSession and shutdown tear
 * it down, and a session lock is overridden only by a forced delete.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;
using System.Net.Security;
using Norvirex.Connection.Network.DataControlHttp;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.DataControl
{
	///<summary>
	///分散印刷データ制御クラス
	///</summary>
	public class BrSerioControlImpl : BrHttpControl, IBrSerioControl 
	{
        /// <summary>
        /// Mutable connection settings; each setter returns the same instance so calls can be
        /// chained, e.g. new Config().setNodeName(n).setUA(ua).
        /// </summary>
        public class Config : IBrSerioControlConfig
        {

            public string username;
            public string password;
            public string nodeName;
            public string UA;

            public string getPhoenixUsername()
            {
                return username;
            }
            public string getPhoenixPassword()
            {
                return password;
            }
            public string getPhoenixNodeName()
            {
                return nodeName;
            }
            public string getPhoenixUA()
            {
                return UA;
            }

            public IBrSerioControlConfig setUsername(string username)
            {
                this.username = username;
                return this;
            }
            public IBrSerioControlConfig setPassword(string password)
            {
                this.password = password;
                return this;
            }
            public IBrSerioControlConfig setNodeName(string nodeName)
            {
                this.nodeName = nodeName;
                return this;
            }
            public IBrSerioControlConfig setUA(string uA)
            {
                this.UA = uA;
                return this;
            }
        }

		/// <summary>
		/// 接続設定を取得する。
		///@return 接続設定
		/// </summary>
		public IBrSerioControlConfig getConfig() {
			return config;
		}
		/// <summary>
		/// 接続設定を設定する。
		///@param config 接続設定
		/// </summary>
		public void setConfig(IBrSerioControlConfig config) {
            // Copies the values into the existing config object instead of replacing it. The field
            // is readonly, and the request factories were handed this same object when they were
            // built.
            this.config.setNodeName(config.getPhoenixNodeName());
            this.config.setUA(config.getPhoenixUA());
            this.config.setUsername(config.getPhoenixUsername());
            this.config.setPassword(config.getPhoenixPassword());
        }

        /// <summary>
        /// Passed to both request factories in the constructor, so it stays the same object for the
        /// life of this instance.
        /// </summary>
        protected readonly IBrSerioControlConfig config;
        private IBrSerioShutdownListener shutdownListener;

        /// <summary>
        /// Static, so a call to setSecureConnection from any instance changes the scheme used by
        /// every instance; it stays null until the first constructor runs.
        /// </summary>
        protected static String HTTP_PREFIX;
        protected static String HEADER_ACCEPT = "*/*; q=0.5";
		protected static String HEADER_ACCEPT_ENCODING = "gzip, deflate";
		/// <summary>
		/// Sentinel returned by getSessionId when no session is open, and used as the default by
		/// the parsing helpers.
		/// </summary>
		public static int INVALID = -1;

		public const int ERROR_CODE_SESSION_NOT_FOUND = -10;

		private static String CONTENTTYPE_URLENCODED = "application/x-www-form-urlencoded";
		private static String FIELD_SESSION_ID = "session_id";
		private static String FIELD_COMMAND_ID = "command_id";

        /// <summary>
        /// One shared instance, thrown by getSessionIdOrException whenever no session exists; its
        /// error code is ERROR_CODE_SESSION_NOT_FOUND (-10).
        /// </summary>
        protected static BrSerioIOException SESSION_NOT_FOUND_EXCEPTION = new BrSerioIOException("session has not been created. please call #createSession .", ERROR_CODE_SESSION_NOT_FOUND);

        // ----------------------
        // curl http://192.168.123.123/serio_smp/create_session -d "" -i
        // curl http://192.168.123.123/serio_smp/session/event/fetch?session_id=4 -i
        // curl http://192.168.123.123/serio_smp/session/delete -d "" -i
        // curl http://192.168.123.123/serio_smp/session/register_command -d "" -i
        Uri URL_CREATE_SESSION() {
            // Each endpoint is rebuilt from URI_BASE on every call, so a node name changed through
            // setConfig takes effect on the next request.
            return new Uri(URI_BASE() + "/create_session");
        }

        Uri URL_DELETE_SESSION() {
            return new Uri(URI_BASE() + "/session/delete");
        }

        Uri URL_FETCH() {
            return new Uri(URI_BASE() + "/session/event/fetch");
        }

        Uri URL_REGISTER_COMMAND() {
            return new Uri(URI_BASE() + "/session/register_command");
        }

        Uri URL_REGISTER_SUBCOMMAND() {
            return new Uri(URI_BASE() + "/session/command/register_subcommand");
        }

        Uri URL_DELETE_COMMAND() {
            return new Uri(URI_BASE() + "/session/command/delete");
        }
        String URI_BASE() {
            return String.Format(HTTP_PREFIX + "{0}/serio_smp", config.getPhoenixNodeName());
        }

        /// <summary>
        /// 指定したセキュア接続の有無を設定する。
        ///@param trueIfSecure セキュア接続かtrueを設定する。
        /// </summary>
        public static void setSecureConnection(bool trueIfSecure) {
            HTTP_PREFIX = trueIfSecure ? "https://" : "http://";
        }

        /// <summary>
        /// Kept on this object so that a session created later by CreateSession receives whichever
        /// listeners were set beforehand.
        /// </summary>
        IBrSerioEventListener serioEventListener;
        IBrSerioEventListenerEx serioEventListenerEx;

		//---------------
		/// <summary>
		/// プリンタからのイベント検知のリスナを指定する。
		///@param listener リスナ
		/// </summary>
		public void setOnSerioEventListener(IBrSerioEventListener listener) {
			// Stores the listener and, if a session is already open, hands it on at once; the lock
			// keeps this ordered against the other listener setter.
			lock (lockObj) {
                serioEventListener = listener;
				if (mSessionControl != null) {
					mSessionControl.setOnSerioEventListener(listener);
				}
			}
		}
		/// <summary>
		/// プリンタからのイベント検知のリスナを指定する。
		///@param listener リスナ
		/// </summary>
		public void setOnSerioEventListenerEx(IBrSerioEventListenerEx listener) {
			lock (lockObj) {
                serioEventListenerEx = listener;
				if (mSessionControl != null) {
					mSessionControl.setOnSerioEventListener(listener);
				}
			}
		}


		//---------------

        BrHttpRequestFactory sessionFactory;  // for Command register, session start/stop
        /// <summary>
        /// Assigned the same object as sessionFactory in the constructor; only eventFactory
        /// differs, by closing the connection after each request.
        /// </summary>
        BrHttpRequestFactory ioJobFactory;    // for cut & scan
        BrHttpRequestFactory eventFactory;    // for event fetch
        BrSessionControl mSessionControl;

		//---------------

		private object lockObj = new Object();


		//---------------

		CancellationTokenSource mCanceller = new CancellationTokenSource();

		/// <summary>
		/// Fixed one-second wait, awaited by CreateSession before it sends its request.
		/// </summary>
		async Task wait1sForHwBug() {
			//実機のバグの暫定対応： 接続直後に（これ自体は200OKで戻ってくるが）以下への接続が、
			//データがとれず19，明示的なcode通知がないととれず103 （マニュアル2-6-2の方にも書き忘れ）
			//URL_REGISTER_COMMAND URL_REGISTER_SUBCOMMAND URL_DELETE_COMMAND
			// 1.0sをいれると正常に動くので、これをいれておく。現場の実機にも入れる。
			int waitTimeMs = 1000;
			try {
				await Task.Delay(waitTimeMs, mCanceller.Token).ConfigureAwait(false);
			}
			catch (OperationCanceledException e) {
				// A fresh token source is installed so that later waits are not cancelled at once,
				// and the cancellation surfaces as BrSerioIOException.
				mCanceller = new CancellationTokenSource();
				throw new BrSerioIOException("intterupt", e);
			}
		}

		//------------------


        /// <summary>
        /// BrSerioControlImplオブジェクトを生成します。
        ///@param config 接続設定
        ///@param trueIfSecure 生成したBrSerioControlImplオブジェクトからのアクセスをSSL接続で行うかを示すブール値
        /// </summary>
        ///<param name="config">接続設定</param>
        ///<param name="trueIfSecure">生成したBrSerioControlImplオブジェクトからのアクセスをSSL接続で行うかを示すブール値</param>
        public BrSerioControlImpl(IBrSerioControlConfig config, bool trueIfSecure = true) : base(config.getPhoenixUA())
        { 
			// Must be stored before the factories are created, because both factory builders pass
			// this field into their settings.
			this.config = config;

            sessionFactory = createSessionFactory();
			ioJobFactory = sessionFactory;
			eventFactory = createEventFactory();

            // Sets the static scheme for all instances; URI_BASE reads it only when a URL is
            // built, so setting it after the factories exist is fine.
            setSecureConnection(trueIfSecure);
		}

		bool trueIfShutdowned = false;

        public async Task shutdown()
        {
            // The flag is set before the awaited delete, so a listener or second caller entering
            // shutdown again returns at once.
            if (trueIfShutdowned)
            {
                return;
            }

			trueIfShutdowned = true;

			if (getSessionId() != INVALID) {
				// Forces the delete, so a session lock taken with CreateSession(true) cannot keep
				// shutdown from closing the session.
				await DeleteSession(true).ConfigureAwait(false);
			}

			callOnSerioShutdown();
		}


		void callOnSerioShutdown() {
			if (shutdownListener == null) {
				return;
			}

			// リスナがまたshutdownを呼ぶ可能性がある。ループになるので、
			// 一度呼んだらリスナを外す
			IBrSerioShutdownListener listener = shutdownListener;
			// Cleared before the call, so a listener that calls shutdown again does not receive a
			// second callback.
			shutdownListener = null;

			listener.onSerioShutdown(this);
		}

		public void setOnShutdownListener(IBrSerioShutdownListener listener) {
			shutdownListener = listener;
		}

        private BrHttpRequestFactory createSessionFactory()
        {
            // Three retries, no automatic redirects and an 8192-byte buffer, with certificate
            // checks routed through Cert.
            return new BrHttpRequestFactory(new BrHttpRequestFactory.RequestInitializeContext()
            {
                RetryCount = 3,
                Accept = HEADER_ACCEPT,
                AcceptEncoding = HEADER_ACCEPT_ENCODING,
                AllowAutoRedirect = false,
                BufferSize = 8192,
                Config = config,
                CertificateValidationCallback = Cert
            });
        }

        private BrHttpRequestFactory createEventFactory()
        {
            // Same settings as the session factory plus ConnectionClose; used only by
            // ExecuteFetch.
            return new BrHttpRequestFactory(new BrHttpRequestFactory.RequestInitializeContext()
            {
                RetryCount = 3,
                Accept = HEADER_ACCEPT,
                AcceptEncoding = HEADER_ACCEPT_ENCODING,
                AllowAutoRedirect = false,
                BufferSize = 8192,
                ConnectionClose = true,
                Config = config,
                CertificateValidationCallback = Cert
            });
        }

		/// <summary>
		/// セッションIDを取得する。セッションが開設されていない場合は、{@link #INVALID}を返却する。
		///@return セッションID
		/// </summary>
		public int getSessionId() {
            // A null session control means no session was created or it was deleted, which is
            // reported as INVALID (-1).
            if (mSessionControl == null)
            {
                return INVALID;
            }
			return mSessionControl.SessionId;
		}

		/// <summary>
		/// セッションを生成する。
		///@return セッションID
		///@param trueIfSessionLock セッションロックをかけるかを指定する。
		/// </summary>
		public async Task<int> CreateSession(bool trueIfSessionLock) {
			// An open session is reused: its id is returned without contacting the device, and the
			// lock flag is left unchanged.
			int sessionDummy = getSessionId();
			if (sessionDummy != INVALID) {
                return getSessionId();
			}


			// 接続直後の待ち：実機のバグ対応の暫定
			await wait1sForHwBug().ConfigureAwait(false);

            try
            {

                HttpContent content = new StringContent("", Encoding.UTF8);
                // Posts an empty body; the reply must carry exactly the urlencoded content type,
                // compared case-sensitively.
                using (BrHttpResponse res = await sessionFactory.BuildPostRequest(URL_CREATE_SESSION(), content).Execute().ConfigureAwait(false))
                {
                    if (!res.ContentType.Equals(CONTENTTYPE_URLENCODED))
                    {
                        throw new BrSerioIOException("createSession error contenttype=" + res.ContentType);
                    }

                    using (Stream stream = res.ResponseStream)
                    {

                        using (StreamReader reader = new StreamReader(stream))
                        {
                            // The first body line is split at '='; for "session_id=4" this gives
                            // ["session_id","4"], so keyval[1] parses to 4. Any key that merely
                            // contains "session_id" is accepted.
                            string[] keyval = reader.ReadLine().Split(new char[1] { '=' });
                            if (keyval == null || keyval.Length < 2)
                            {
                                throw new BrSerioIOException("createSession not exist content");
                            }
                            if (!keyval[0].Contains("session_id"))
                            {
                                throw new BrSerioIOException("createSession not exist 'session_id'");
                            }

                            if (!Int32.TryParse(keyval[1], out sessionDummy))
                            {
                                throw new BrSerioIOException("createSession illigal session_id value");
                            }
                        }
                    }
                }

                // The session control is created only after parsing succeeds, so a failed create
                // leaves getSessionId at INVALID.
                mSessionControl = new BrSessionControl(this, sessionDummy, serioEventListener);

				mSessionControl.setOnSerioEventListener(serioEventListener);
				// Both listener kinds are attached to the new session.
				mSessionControl.setOnSerioEventListener(serioEventListenerEx);
				// New sessions start in idle mode; ExecuteCopy later switches to io-job mode.
				mSessionControl.setIdleMode();

				// The lock is only set here; a create without the lock leaves the flag as it was,
				// and DeleteSession is what resets it.
				if (trueIfSessionLock) {
					mTrueIfSessionLock = true;
				}
			}
            catch (WebException e)
            {
                // With no response (e.g. a connection failure), the WebException status names the
                // error; otherwise the HTTP status code becomes the exception's error code.
                if (e.Response == null)
                {
                    throw new BrSerioIOException("createSession error=" + e.Status.ToString(), e);
                }
                using (HttpWebResponse res = (HttpWebResponse)e.Response)
                {
                    throw new BrSerioIOException("createSession status=" + res.StatusCode.ToString(), (int)res.StatusCode);
                }
            }

            return sessionDummy;
        }

        /// <summary>
        /// セッションを生成する。
        ///@return セッションID
        /// </summary>
        public async Task<int> CreateSession() {
			// A plain create never takes the session lock.
			return await  CreateSession(false).ConfigureAwait(false); // default session lock is false
		}

		// セッションロック中か？真ならばsessionユティリティからdeleteSession()を拒絶する
		// (ユティリティから呼ばれた場合は強制アンロックする)
		bool mTrueIfSessionLock = false;

		//--------------------

		/// <summary>
		/// セッションを削除する。
		///@param trueIfForceUnlock セッションロックを強制破棄するかを指定する
		/// </summary>
		public async Task DeleteSession(bool trueIfForceUnlock = false) {
			// Returns at once when no session exists, so a second delete makes no request.
			int sessionDummy = getSessionId();
			if (sessionDummy == INVALID) {
				return;
			}

			// A locked session ignores an unforced delete silently, without an exception; shutdown
			// passes true to get past the lock.
			if (trueIfForceUnlock == false && mTrueIfSessionLock) {
				// セッションロック中なのにアンロックを命令された。ユーザコードの不正であり、
                //  SERIO UTILITY は強制解除を行うため、
                // ユーザコードのDeleteSessionは拒絶する。

                // 旧SERIO-Smpと異なり、今回は例外を出さないことにした

				return; // 無視する
			}

			// The session control is shut down and dropped before the HTTP delete, so getSessionId
			// already reports INVALID while the request is in flight.
			if (mSessionControl != null) {
				// pingは先にとめてます。
				mSessionControl.Shutdown();
                mSessionControl = null;
			}

            mTrueIfSessionLock = false;
            Uri uri = URL_DELETE_SESSION();
            // The id captured at the start is sent as session_id in the query string, since the
            // object that held it is gone by this point.
            uri = BrTool.Set(uri, FIELD_SESSION_ID, sessionDummy.ToString());
			HttpContent content = new StringContent("", Encoding.UTF8);

            // The reply body is not read; the response is only disposed.
            using (BrHttpResponse res = await sessionFactory.BuildPostRequest(uri, content).Execute().ConfigureAwait(false))
            {
			}
        }

		/// <summary>
		/// Lets each command method stop early with SESSION_NOT_FOUND_EXCEPTION when no session is
		/// open.
		/// </summary>
		protected int getSessionIdOrException() {
			int sessionId = getSessionId();
			if (sessionId == INVALID) {
				throw SESSION_NOT_FOUND_EXCEPTION;
			}

            return sessionId;
		}


		//------------------
		/// <summary>
		/// IOコピージョブを実行をモダンスタックに登録する
		///@param ioCopy コピージョブ
		///@param cancellationToken かならず指定ください。
		///@return 外部から制御するのに使用するIDを返却します（非同期でこのジョブをキャンセルするのに使用）
		/// </summary>
		public async Task<int> ExecuteCopy(BrIoCopy ioCopy, CancellationToken cancellationToken) {
			int sessionId = getSessionIdOrException();

			BrSerioCommands cmd = new BrSerioCommands();
			cmd.setIoCopy(ioCopy);

			// Cancellation is checked once, before the request is sent; the token is not passed to
			// the request itself.
			cancellationToken.ThrowIfCancellationRequested();

			// Returns the device's command_id, which ExecuteContinue and ExecuteCancel later take
			// as cid.
			var cid = await ExecuteRegisterCommand(sessionId, cmd).ConfigureAwait(false);

            // Checked again because a delete may have dropped the session control while the
            // register request was awaited.
            if (mSessionControl != null)
            {
                mSessionControl.setIoJobMode();
            }

			return cid;
		}

		/// <summary>
		///     機器のcapabilitiesをみて、copyをサポートするなら真
		///     (capabilitiesが指定されない場合も真)
		///@param caps タグcapabilitiesのインスタンス
		///@return copyIo機能ありか
		/// </summary>
		public static bool IsInputStrApplicableCopy(IBrSerioCapabilities caps) {
			// A null capabilities object counts as supporting copy; otherwise a non-null copy
			// entry decides.
			if (caps == null) {
				return true;
			}
			if (caps.getCopy() != null) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// IOコピージョブの継続の指示をモダンスタックに登録する
		///@param cid コピージョブのこれまでの処理が止まっている地点に至った{@link BrJobOnePagePrintedEvent}で渡そう
		///@param ioContinue 継続の指示
		/// </summary>
		public async Task ExecuteContinue(int cid, BrIoContinue ioContinue) {
			int sessionId = getSessionIdOrException();

			// Wraps the continue instruction in a SerioCommands document and posts it as a
			// sub-command of job cid, with no one-second wait before it.
			BrSerioCommands cmd = new BrSerioCommands();
			cmd.setIoContinue(ioContinue);

			// 待ち時間は不要

			await ExecuteRegisterSubCommand(sessionId, cid, cmd).ConfigureAwait(false);
		}

		/// <summary>
		/// 処理中のジョブのコマンドを削除してキャンセルする
		///@param cid ExecuteCopyから得たコマンドID
		/// </summary>
		public async Task ExecuteCancel(int cid) {
			int sessionId = getSessionIdOrException();

            // Cancels the job by deleting its command; a cid the device never issued yields a 400
            // whose ErrorCode ends up in the exception.
            await ExecuteDeleteCommand(sessionId, cid).ConfigureAwait(false);
		}

		//------------------

		/// <summary>
		/// スキャンジョブを実行する
		///@param ioScanAndSend
		///@return
		/// </summary>
		public async Task<int> ExecuteScanAndSend(BrIoScanAndSend ioScanAndSend) {
			int sessionId = getSessionIdOrException();

			BrSerioCommands cmd = new BrSerioCommands();
			cmd.setIoScanAndSend(ioScanAndSend);

			// Same flow as ExecuteCopy, but the session mode is left unchanged.
			return await ExecuteRegisterCommand(sessionId, cmd).ConfigureAwait(false);
		}


		//-------------

		/// <summary>
		/// SERIO：通知端末状態を実行する
		///@param notifyDevStatus
		///@return
		/// </summary>
		public async Task<int> ExecuteNotifyDevStatus(BrNotifyDevStatus notifyDevStatus) {
			int sessionId = getSessionIdOrException();

			var cmd = new BrSerioCommands();
			cmd.setNotifyDevStatus(notifyDevStatus);

			// Same flow as ExecuteScanAndSend, returning the command_id.
			return await ExecuteRegisterCommand(sessionId, cmd).ConfigureAwait(false);
		}


		//----------------------

		// curl "http://192.168.123.123/serio_smp/session/register_command?session_id={session_id}" -X POST --data-binary @{create_command.xml} > {output}.http.res
		async Task<int> ExecuteRegisterCommand(int SessionId, BrSerioCommands cmd) {
			try {
				Uri uri = URL_REGISTER_COMMAND();
				// session_id goes in the query string while the command travels as the XML body.
				uri = BrTool.Set(uri, "session_id", SessionId.ToString());

                // Serialized with SerioCommands as the root element and the namespace table of
                // BrSerioCommands.
                BrXmlHttpContent content = BrXmlHttpContent.Create(BrSerioCommands.NAMESPACE_DICTIONARY, "SerioCommands", cmd);

                using (BrHttpResponse res = await ExecutePost(ioJobFactory, uri, content).ConfigureAwait(false))
                {
                    if (!res.ContentType.Equals(CONTENTTYPE_URLENCODED))
                    {
                        throw new BrSerioIOException("registerCommand error contenttype=" + res.ContentType);
                    }

                    using (Stream stream = res.ResponseStream)
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            // "command_id="+{command_id}
                            string[] keyval = reader.ReadLine().Split(new char[1] { '=' });
                            if (keyval == null || keyval.Length < 2)
                            {
                                throw new BrSerioIOException("registerCommand not exist content");
                            }
                            if (!keyval[0].Contains("command_id"))
                            {
                                throw new BrSerioIOException("registerCommand not exist 'command_id'");
                            }

                            int sessionDummy;
                            // Parses the last '='-separated piece, so "command_id=12" gives 12.
                            if (!Int32.TryParse(keyval[keyval.Length - 1], out sessionDummy))
                            {
                                throw new BrSerioIOException("registerCommand illigal session_id value");
                            }

                            return sessionDummy;
                        }
                    }

                }

            } catch (WebException e) {
                // Failures become BrSerioIOException with the WebException as cause; the HTTP
                // status appears only in the message, not as the error code.
                if (e.Response == null)
                {
                    throw new BrSerioIOException("registerCommand error=" + e.Status.ToString(), e);
                }
                HttpWebResponse res = (HttpWebResponse)e.Response;
                throw new BrSerioIOException("registerCommand status=" + res.StatusCode.ToString(), e);
            }
        }


		/// <summary>
		/// スキャンデータを送信中に、次ページのスキャン(※)を許可するとき
		/// スキャンジョブを送信中にスキャン中キャンセルの判断をしたいとき
		/// その他スキャンジョブの処理中のキャンセルが必要になったとき
		///
		/// <Cmd>
		/// <Type>SERIO3SUBCOMMAND</Type>
		/// <Content>
		/// <SerioCommands 略>
		/// </Cmd>
		/// 
		/// 200 OK
		/// content-type: application/x-www-form-urlencoded
		/// command_id={command_id}
		///
		///@param sessionId セッションID
		///@param cid ジョブID
		///@param cmd コマンド
		/// </summary>
		async Task ExecuteRegisterSubCommand(int sessionId ,int cid, BrSerioCommands cmd) {
			// A session id of INVALID makes this return without a request rather than throw.
			if (sessionId == INVALID) {
				return;
            }
			try {
				Uri uri = URL_REGISTER_SUBCOMMAND();
				uri = BrTool.Set(uri, FIELD_SESSION_ID, sessionId.ToString());
				uri = BrTool.Set(uri, FIELD_COMMAND_ID, cid.ToString());

                BrXmlHttpContent content = BrXmlHttpContent.Create(BrSerioCommands.NAMESPACE_DICTIONARY, "SerioCommands", cmd);

                // The reply body is not read, so no command_id is returned from here.
                using (BrHttpResponse res = await ExecutePost(ioJobFactory, uri, content).ConfigureAwait(false))
                {
                }

            } catch (WebException e) {
                if (e.Response == null)
                {
                    throw new BrSerioIOException("registerSubCommand error=" + e.Status.ToString(), e);
                }
                HttpWebResponse res = (HttpWebResponse)e.Response;
                throw new BrSerioIOException("registerSubCommand status=" + res.StatusCode.ToString(), e);
            }
		}


		//----------------------------


		/// <summary>
		/// 処理中のIOコピー、スキャンジョブをキャンセルする。
		///@param sessionId セッションID
		///@param cid ジョブID
		/// </summary>
		async Task ExecuteDeleteCommand(int sessionId, int cid) {
			// A session id of INVALID returns without a request.
			if (sessionId == INVALID) {
				return;
			}
			try {
				Uri uri = URL_DELETE_COMMAND();
				uri = BrTool.Set(uri, FIELD_SESSION_ID, sessionId.ToString());
				uri = BrTool.Set(uri, FIELD_COMMAND_ID, cid.ToString());

				HttpContent content = new StringContent("", Encoding.UTF8);

                using (BrHttpResponse res = await ioJobFactory.BuildPostRequest(uri, content).Execute().ConfigureAwait(false))
                {
                }

            } catch (WebException e) {

                if (e.Response == null)
                {
                    throw new BrSerioIOException("deleteCommand error=" + e.Status.ToString(), e);
                }
                using (WebResponse res = e.Response)
                {
                    HttpWebResponse hres = (HttpWebResponse)res;
                    // Only a 400 reply is read for an ErrorCode; other statuses leave the
                    // exception with the default error code.
                    if (hres.StatusCode == HttpStatusCode.BadRequest)
                    { // = 400
                      // 未付与の command_id の場合はエラー
                        int errorCode = ReadErrorCode(res.GetResponseStream(), INVALID);
                        // ReadErrorCode yields INVALID when the body is not of the form
                        // "ErrorCode=n".
                        throw new BrSerioIOException("deleteCommand status=" + hres.StatusCode.ToString(), e, errorCode);
                    }
                    else
                    {
                        throw new BrSerioIOException("deleteCommand status=" + hres.StatusCode.ToString(), e);
                    }
                }
            }
        }


		//----------------------


		/// <summary>
		/// モダン機器のイベントを取得する。イベント履歴がない場合、{@code null}を返却する。
		/// </summary>
        public async Task<BrSerioEvent> ExecuteFetch() {
			// Throws SESSION_NOT_FOUND_EXCEPTION when no session is open.
			int sessionId = getSessionIdOrException();

			try {
				Uri uri = URL_FETCH();
				uri = BrTool.Set(uri, FIELD_SESSION_ID, sessionId.ToString());

                // Uses the event factory, which closes the connection after each poll.
                using (BrHttpResponse response = await ExecuteGet(eventFactory, uri).ConfigureAwait(false))
                {
                    // A 204 reply means no pending event, and the method returns null.
                    if (response.StatusCode == HttpStatusCode.NoContent)
                    {
                        // 204 No Content
                        return null;
                    }

                    // Content-Type=multipart/mixed
                    // なら session_id={session_id} と <SerioEvent> が返却される
                    BrSerioEvent ev = null;
                    int evSessionId = INVALID;
                    using (Stream res = response.ResponseStream)
                    {
                        using (StreamContent content = new StreamContent(res))
                        {
                            // The multipart boundary comes from the response Content-Type, so that
                            // header is copied onto the StreamContent before parsing.
                            content.Headers.ContentType = MediaTypeHeaderValue.Parse(response.ContentType);

                            BrMultipartContents multipartContents = await BrMultipartContents.Create(content).ConfigureAwait(false);
                            foreach (BrMultipartContentBase inner in multipartContents.Contents)
                            {
                                // Nested multipart parts are skipped; only simple parts with a
                                // non-empty body name are examined.
                                if (!(inner.IsMultipart))
                                {
                                    BrMultipartContent simple = inner as BrMultipartContent;
                                    string bodyname = simple.BodyName;
                                    if (!(string.IsNullOrEmpty(bodyname)))
                                    {
                                        // A part named "Event" in any letter case is deserialized
                                        // as SerioEvent; if several such parts appear, the last
                                        // one is kept.
                                        if (bodyname.Equals("Event", StringComparison.OrdinalIgnoreCase))
                                        {
                                            using (MemoryStream ms = new MemoryStream(simple.ContentBody))
                                            {
                                                XmlSerializer ser = new XmlSerializer(typeof(BrSerioEvent));
                                                ev = (BrSerioEvent)ser.Deserialize(ms);
                                            }
                                            continue;
                                        }
                                        // The part name "session_id" is matched case-sensitively,
                                        // while the key inside its body is matched ignoring case;
                                        // a malformed or non-numeric line just skips the part.
                                        if (bodyname.Equals("session_id"))
                                        {
                                            using (MemoryStream ms = new MemoryStream(simple.ContentBody))
                                            {
                                                using (StreamReader reader = new StreamReader(ms))
                                                {
                                                    string str = reader.ReadLine();
                                                    if (str == null)
                                                    {
                                                        continue;
                                                    }
                                                    string[] keyval = str.Split(new char[1] { '=' });
                                                    if (keyval.Length < 2)
                                                    {
                                                        continue;
                                                    }
                                                    if (!keyval[0].Equals("session_id", StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        continue;
                                                    }
                                                    if (!Int32.TryParse(keyval[1], out evSessionId))
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Without an Event part the method returns null, even if a session_id part was
                    // found.
                    if (ev == null)
                    {
                        return null;
                    }
                    // A session_id body of "session_id=4" sets the event's id to 4; otherwise the
                    // event keeps its default of -1.
                    if ((evSessionId != INVALID))
                    {
                        ev.setSessionId(evSessionId);
                    }

                    return ev;
                }

            }
            catch (WebException e) {
				// TimeOutが出たなら出しておく。
				string errString = e.Message;
				throw e;
			}
		}


        /// <summary>
        /// fetch周期の到来時の処理をセッション制御に依頼する。
        /// セッションが開設されていない場合は何もしない。
        /// </summary>
        protected void DispatchWhenFetchIntervalComming()
        {
            // Read into a local once, so a concurrent DeleteSession that sets the field to null
            // cannot cut in between the check and the call.
            BrSessionControl ctrl = mSessionControl;
            if (ctrl == null)
            {
                return;
            }
            ctrl.DispatchWhenFetchIntervalComming();
        }


        //---------------------------

        int ReadErrorCode(Stream inputStr , int defaultValue) { 
		string[] keyval = null;
		using (StreamReader reader = new StreamReader(inputStr)) {
			// Only the first line is read, and disposing the reader also closes the stream.
			keyval = reader.ReadLine().Split(new char[1] { '=' });
        }
		if (keyval == null || keyval.Length < 2) {
			return defaultValue;
        }
		// For example, "ErrorCode=19" returns 19, while a line without the ErrorCode key, without
		// a value or with a non-number returns defaultValue.
		if (!keyval[0].Contains("ErrorCode")) {
			return defaultValue;
		}

		int ret;
		if (!Int32.TryParse(keyval[1], out ret)) {
			return defaultValue;
		}
		return ret;
	}

    /// <summary>
    /// 検証を無視
    /// </summary>
    protected static bool Cert(
            Object sender,
            System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
    {
        return true;
    }
}


}
