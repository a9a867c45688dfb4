/*
 * Runs one lowest-priority thread per session that polls through IBrSerioControl.ExecuteFetch,
 * every 15 s when idle and every 2 s while jobs are running. The mode setters and Shutdown change
 * mPeriodicTime, set InterruptedFlag and pulse mLockObj, so the loop restarts its wait with the
 * new period instead of fetching. Each fetch result for this session is passed event by event to
 * the listener, and its job count picks the mode. A 404 marks the session expired, notifies the
 * listener and stops the loop.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Rendatix.DataControl;

namespace Rendatix.Connection.Network.DataControlHttp
{
    class BrSessionControl
    {
        private const int INVALID = -1;

        private const int PERIODIC_TIME_SHUTDOWN = -1;
        private const int PERIODIC_TIME_IDLE = 15 * 1000;
        private const int PERIODIC_TIME_IOJOB = 2 * 1000;
        private const int SAFETY_WAIT_MAX = 10 * 1000;

        protected bool SessionExpired { get; private set; }

        /// <summary>
        /// セッションIDを取得します。
        /// </summary>
        public int SessionId { get; private set; }
        /// <summary>
        /// Idle モードに変更する
        /// </summary>
        public void setIdleMode()
        {
            // A negative period means Shutdown has run, so a stopped loop is not restarted. An
            // unchanged period is not pulsed, since a pulse would restart the wait.
            if (mPeriodicTime < 0)
                return;
            if (mPeriodicTime == PERIODIC_TIME_IDLE)
                return;
            mPeriodicTime = PERIODIC_TIME_IDLE;
            lock (mLockObj)
            {
                this.InterruptedFlag = true;
                System.Threading.Monitor.PulseAll(mLockObj);
            }
        }
        /// <summary>
        /// IO　job実行モードに変更する
        /// </summary>
        public void setIoJobMode()
        {
            if (mPeriodicTime < 0)
                return;
            if (mPeriodicTime == PERIODIC_TIME_IOJOB)
                return;
            mPeriodicTime = PERIODIC_TIME_IOJOB;
            lock (mLockObj)
            {
                this.InterruptedFlag = true;
                System.Threading.Monitor.PulseAll(mLockObj);
            }
        }
        /// <summary>
        /// セッション制御を終わる
        /// </summary>
        public void Shutdown()
        {
            mPeriodicTime = PERIODIC_TIME_SHUTDOWN;
            lock (mLockObj)
            {
                this.InterruptedFlag = true;
                System.Threading.Monitor.PulseAll(mLockObj);
            }
        }

        private object mLockObj;
        private IBrSerioControl mSerioControl;

        // イベントリスナー
        private IBrSerioEventListener mSerioEventListener;

        /// <summary>
        /// セッションIDが合わないパケットを受信した回数をカウントする。
        /// 暫定で付けたカウント
        /// </summary>
        private int mIgnorePktCnt;

        /// <summary>
        /// 次に fetch() する時間を無解像度時間で表現したもの。
        /// 0 以下は fetch しない。
        /// </summary>
        private int mPeriodicTime;

        /// <summary>
        /// 最後に実行された ExecuteFetch 実行された時間を ticks 数であらわす。
        /// </summary>
        private long mLastExecutedTime;

        /// <summary>
        /// 実行中ジョブ数。
        /// </summary>
        private int mJobs;

        /// <summary>
        /// Read and written only under mLockObj; it marks a wake-up as coming from a mode change
        /// rather than from the period running out.
        /// </summary>
        private bool InterruptedFlag;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="serioControl">送受信で利用します。</param>
        public BrSessionControl(IBrSerioControl serioControl, int sessionId, IBrSerioEventListener listener)
        {
            mLockObj = new Object();

            this.mPeriodicTime = PERIODIC_TIME_IDLE;

            this.mLastExecutedTime = DateTime.Now.Ticks;

            if (serioControl == null)
            {
                throw new ArgumentNullException("mSerioControl=null");
            }
            SessionId = sessionId;
            mSerioControl = serioControl;
            mSerioEventListener = listener;
            // This is a foreground thread, so it keeps the process alive until Shutdown or a 404
            // ends the loop.
            Thread thread1 = new Thread(SessionControlTask);
            thread1.Name = this.GetType().Name + "<sid:" + SessionId + ">";
            thread1.Priority = ThreadPriority.Lowest;

            thread1.Start();
        }
        public void setOnSerioEventListener(IBrSerioEventListener listener)
        {
            lock (mLockObj)
            {
                this.mSerioEventListener = listener;
            }
        }
        private void CallOnSerioEvent(BrSerioEventException e)
        {
            // The listener runs on the session thread while mLockObj is held. It may call the mode
            // setters, since the lock is reentrant, but a slow listener holds up other threads
            // that lock mLockObj.
            lock (mLockObj)
            {
                if (mSerioEventListener != null)
                    mSerioEventListener.onSerioEvent(e);
            }
        }
        /// <summary>
        /// セッション制御を行うタスクです。
        /// </summary>
        public void SessionControlTask()
        {
            for (; ; )
            {
                int periodLocal = this.mPeriodicTime;
                if (periodLocal <= 0)
                {
                    break;
                }
                lock (mLockObj)
                {
                    Monitor.Wait(mLockObj, periodLocal);
                    // A timeout leads to a fetch. A wake-up with the flag set clears the flag and
                    // waits again with the current period; for example, setIoJobMode during a 15 s
                    // idle wait starts a new 2 s wait.
                    if (InterruptedFlag)
                    {
                        InterruptedFlag = false;
                        continue;
                    }
                }
                //fetchアクセス
                DoExecuteFetch();
                mLastExecutedTime = DateTime.Now.Ticks;
            }

        }

        private void DoExecuteFetch()
        {
            try
            {
                Task<BrSerioEvent> readTask = mSerioControl.ExecuteFetch();
                // Blocks the session thread until the fetch task finishes; a faulted task rethrows
                // its own exception here, so it reaches the catch blocks below.
                readTask.GetAwaiter().GetResult();
                BrSerioEvent serioEvent = readTask.Result;

                if (serioEvent == null)
                {
                    return;
                }
                // Results for another session id are only counted and are otherwise dropped.
                if (serioEvent.getSessionId() != this.SessionId)
                {
                    this.mIgnorePktCnt++;
                    return;
                }

                foreach (BrSerioEventException eventEx in serioEvent.getReceivedEventList())
                {
                    CallOnSerioEvent(eventEx);
                }

                // A received job raises the count and a done job lowers it. For example, a count
                // of 0 followed by a received event gives 1 and 2 s polling; a done event then
                // gives 0 and 15 s polling. A count below zero is reset to 0.
                if (serioEvent.getJobReceivedEvent() != null)
                    mJobs += 1;
                if (serioEvent.getJobDoneEvent() != null)
                    mJobs -= 1;
                if (mJobs > 0)
                    setIoJobMode();
                else
                {
                    mJobs = 0;
                    setIdleMode();
                }
                return;
            }
            //ここに集まる例外は非同期に発行された例外
            catch (System.Net.WebException e)
            {
                // e.Response is null when no response came back, as on a timeout. Only a 404
                // counts as expiry; any other WebException leaves the loop running.
                using (var response = (HttpWebResponse)e.Response)
                {
                    if (response != null && response.StatusCode == HttpStatusCode.NotFound)
                    {
                        //Sessionが切れたイベント
                        this.SessionExpired = true;
                        CallOnSerioEvent(new BrSessionExpiredEvent(mSerioControl.getSessionId()));
                        Shutdown();
                    }
                }

            }
            catch (Exception e)
            {
                string message = e.Message;

            }
            finally
            {
                lock (mLockObj)
                {
                    // Wakes threads waiting in DispatchWhenFetchIntervalComming after each fetch
                    // attempt ends, whatever its outcome.
                    Monitor.PulseAll(mLockObj);
                }
            }

        }

        /// <summary>
        /// 次の fetch をすべき時刻になるまで待機する。
        /// </summary>
        public void DispatchWhenFetchIntervalComming()
        {
            // Returns at once while diff / 1000 is below mPeriodicTime. Otherwise it waits on
            // mLockObj for a pulse from a finished fetch, a mode change or Shutdown, and waits no
            // longer than SAFETY_WAIT_MAX.
            long diff = (DateTime.Now.Ticks - mLastExecutedTime);
            if (diff / 1000 < this.mPeriodicTime)
            {
                return;
            }
            lock (mLockObj)
            {
                System.Threading.Monitor.Wait(this.mLockObj, SAFETY_WAIT_MAX);
            }
        }

    }
}
