/*
 * Runs a background polling thread that asks IBrSerioControl for events on a timer and hands the
 * results to registered listeners. The thread waits on mLockObj for the current period: 15 s when
 * idle, or 2 s while I/O jobs are counted as open. A mode change or Shutdown pulses the lock with
 * InterruptedFlag set, so the loop restarts its wait with the new period instead of fetching. Each
 * fetch ends with PulseAll, which releases callers blocked in DispatchWhenFetchIntervalComming. A
 * 404, or an inner WebException whose status is not Success, marks the session expired, notifies
 * listeners and shuts the loop down.
 */
using System;
using System.Net;
using System.Threading;
using Norvirex.DataControl;

namespace Norvirex.Connection.Network.DataControlHttp
{
    /// <summary>
    /// BrSerioEventの管理を行うクラス<br/>
    /// Manager to fetch IO events from target device <br/>
    /// </summary>
    class BrSessionControl
    {
        private const int INVALID = -1;

        // 処理を中断するとき用のどうしようもないTime
        private const int PERIODIC_TIME_SHUTDOWN = -1;

        // Fetch発行周期。
        private const int PERIODIC_TIME_IDLE = 15 * 1000;

        // Fetch発行周期。I/Oジョブを検知している場合使用。
        private const int PERIODIC_TIME_IOJOB = 2 * 1000;

        // 手動Fetch時の安全待ち。
        private const int SAFETY_WAIT_MAX = 10 * 1000;

        /// <summary>
        /// One monitor serves as the polling thread's wait handle, the guard for the listeners and
        /// InterruptedFlag, and the signal for DispatchWhenFetchIntervalComming.
        /// </summary>
        private object mLockObj = new object();

        /// <summary>
        /// Milliseconds between fetches; a negative value means shutdown, and once it is set the
        /// mode setters leave it that way.
        /// </summary>
        private int mPeriodicTime = PERIODIC_TIME_IDLE;

        /// <summary>
        /// DateTime ticks (100 ns each) of the last finished fetch; it starts at construction time,
        /// so the first interval check counts from there.
        /// </summary>
        private long mLastExecutedTime = DateTime.Now.Ticks;

        /// <summary>
        /// Serio Control.
        /// </summary>
        private IBrSerioControl mSerioControl;

        /// <summary>
        /// Event状態変更通知先
        /// </summary>
        private IBrSerioEventListener mSerioEventListener;
        private IBrSerioEventListenerEx mSerioEventListenerEx;

        protected bool SessionExpired { get; private set; }

        /// <summary>
        /// Sessionのid。<br/>
        /// <br>管理を容易にするため、Session生成時にあらかじめKeepAlive要求を行い、適切なIDを設定する</br>
        /// </summary>
        public int SessionId { get; private set; }

        private int mIgnorePktCnt = 0;

        private int mJobs = 0;

        private bool InterruptedFlag = false;

        /// <summary>
        /// Set fetch interval mode to idle.
        /// </summary>
        public void setIdleMode()
        {
            // A negative period means Shutdown already ran, and switching mode must not bring the
            // loop back.
            if (mPeriodicTime < 0)
            {
                return;
            }

            // No pulse is sent when the mode is unchanged, so the calls made after every fetch do
            // not keep restarting the wait.
            if (mPeriodicTime == PERIODIC_TIME_IDLE)
            {
                return;
            }

            mPeriodicTime = PERIODIC_TIME_IDLE;
            lock (mLockObj)
            {
                InterruptedFlag = true;
                Monitor.PulseAll(mLockObj);
            }
        }

        /// <summary>
        /// Set fetch interval mode to I/O job.
        /// </summary>
        public void setIoJobMode()
        {
            if (mPeriodicTime < 0)
            {
                return;
            }

            if (mPeriodicTime == PERIODIC_TIME_IOJOB)
            {
                return;
            }

            mPeriodicTime = PERIODIC_TIME_IOJOB;
            lock (mLockObj)
            {
                InterruptedFlag = true;
                Monitor.PulseAll(mLockObj);
            }
        }

        /// <summary>
        /// デバイスへの問い合わせを行うスレッドを終了させる。<br/>
        /// 受け取ったイベントのListenerへの配送は保証する。<br/>
        /// デタッチするより、コネクションを再利用するためにこのメソッドをコールすることを推奨。
        /// </summary>
        public void Shutdown()
        {
            mPeriodicTime = PERIODIC_TIME_SHUTDOWN;
            lock (mLockObj)
            {
                InterruptedFlag = true;
                Monitor.PulseAll(mLockObj);
            }
        }

        #region Construct/Setup
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="serioControl"><see cref="IBrSerioControl"/>の具象Instance</param>
        /// <param name="listener">イベント受け取りをサポートするこのInstance</param>
        public BrSessionControl(IBrSerioControl serioControl, int sessionId, IBrSerioEventListener listener)
        {
            if (serioControl == null)
            {
                throw new ArgumentNullException("mSerioControl=null");
            }

            SessionId = sessionId;

            mSerioControl = serioControl;
            mSerioEventListener = listener;

            // The thread starts inside the constructor, so fetching begins after the first idle
            // period even if no listener has been set yet; events found before then reach no one.
            Thread t = new Thread(new ThreadStart(SessionControlTask));
            t.Name = this.GetType().Name + "<sid:" + SessionId.ToString() + ">";
            t.Priority = ThreadPriority.Lowest;
            t.Start();
        }

        public void setOnSerioEventListener(IBrSerioEventListener listener)
        {
            lock (mLockObj)
            {
                mSerioEventListener = listener;
            }
        }
        public void setOnSerioEventListener(IBrSerioEventListenerEx listener)
        {
            lock (mLockObj)
            {
                mSerioEventListenerEx = listener;
            }
        }

        private void CallOnSerioEvent(BrSerioEventException e)
        {
            // Listeners run while mLockObj is held, so a slow listener also delays mode changes,
            // listener swaps and any waiter on the lock.
            lock (mLockObj)
            {
                if (mSerioEventListener != null)
                {
                    mSerioEventListener.onSerioEvent(e);
                }
            }
        }

        private void CallOnSerioEvent(BrSerioEvent e)
        {
            lock (mLockObj)
            {
                if (mSerioEventListenerEx != null)
                {
                    mSerioEventListenerEx.onSerioEvent(e);
                }
            }
        }
        #endregion

        #region SessionControlTask
        /// <summary>
        /// SessionControlTask スレッドから実行される。<br/>
        /// </summary>
        public void SessionControlTask()
        {
            while (true)
            {
                // The period is read once per turn. A shutdown value of -1 ends the thread here,
                // at the start of the next turn, after any fetch in progress has finished.
                int waitTime = mPeriodicTime;
                if (waitTime <= 0)
                {
                    break;
                }

                lock (mLockObj)
                {
                    Monitor.Wait(mLockObj, waitTime);
                    // An interrupted wait skips the fetch and starts a new wait with the period
                    // read afresh; a timeout, or a pulse without the flag, leads to a fetch.
                    if (InterruptedFlag)
                    {
                        InterruptedFlag = false;
                        continue; // something interrupt
                    }
                }

                DoExecuteFetch();

                mLastExecutedTime = DateTime.Now.Ticks;
            }
        }

        private void DoExecuteFetch()
        {
            try
            {
                var task = mSerioControl.ExecuteFetch();
                // Wait blocks this polling thread and wraps a failed fetch in AggregateException,
                // so such failures usually reach the second catch through InnerException.
                task.Wait();
                BrSerioEvent eventStatus = task.Result;
                if (eventStatus == null)
                {
                    // ignore
                    return;
                }

                // Events for another session are counted in mIgnorePktCnt and otherwise dropped.
                if (eventStatus.getSessionId() != this.SessionId)
                {
                    // Other thread's event
                    mIgnorePktCnt++;
                    return;
                }

                // The status event goes first, then each received event in list order, all to the
                // IBrSerioEventListenerEx listener.
                CallOnSerioEvent(eventStatus);

                foreach (var item in eventStatus.getReceivedEventList())
                {
                    CallOnSerioEvent(item);
                }

                if (eventStatus.getJobReceivedEvent() != null)
                {
                    mJobs++;
                }

                if (eventStatus.getJobDoneEvent() != null)
                {
                    mJobs--;
                }

                // Job-received and job-done events move a counter. One received and none done
                // leaves 1, which switches to the 2 s period. A done with no open job would give
                // -1, which is reset to 0 and means idle.
                if (mJobs > 0)
                {
                    setIoJobMode();
                }
                else
                {
                    mJobs = 0;
                    setIdleMode();
                }
            }
            catch (WebException e)
            {
                // The error response is disposed here. Only a 404 ends the session; any other
                // direct WebException is dropped and polling goes on.
                using (HttpWebResponse response = (HttpWebResponse)e.Response)
                {
                    if (response != null && response.StatusCode == HttpStatusCode.NotFound)
                    {
                        SessionExpired = true;
                        CallOnSerioEvent(new BrSessionExpiredEvent(mSerioControl.getSessionId()));
                        Shutdown();
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                if (e?.InnerException is WebException)
                {
                    WebException innerWebException = (WebException)(e?.InnerException);
                    // Any inner WebException status other than Success, such as a failed connect
                    // or a timeout, expires the session; exceptions without an inner WebException
                    // are ignored.
                    if (innerWebException == null || innerWebException.Status != WebExceptionStatus.Success)
                    {
                        //
                        //                    session is no longer treated as valid at following conditions.
                        //                      - WebException and mgetStatus() != SUCCESS
                        //                      - invalid session id specified 404 ˆÈŠO
                        //                      - Connection Fail
                        SessionExpired = true;
                        CallOnSerioEvent(new BrSessionExpiredEvent(mSerioControl.getSessionId()));
                        Shutdown();
                        return;
                    }
                }
            }
            finally
            {
                lock (mLockObj)
                {
                    //
                    // wake up waiting threads.
                    //
                    Monitor.PulseAll(mLockObj);
                }
            }
        }

        /// <summary>
        /// fetchの実行間隔が十分に長い場合、次のfetchの完了を待つ。
        /// </summary>
        public void DispatchWhenFetchIntervalComming()
        {
            // Ticks divided by 10000 give milliseconds. With the 15000 ms idle period and the last
            // fetch 20 s ago, 20000 is not below 15000, so the caller waits for the next fetch to
            // pulse, at most 10 s.
            if ((DateTime.Now.Ticks - mLastExecutedTime) / 10000 < mPeriodicTime)
            {
                // 間に合っているので処理する必要なし。
                return;
            }

            lock (mLockObj)
            {
                Monitor.Wait(mLockObj, SAFETY_WAIT_MAX);
            }
        }
        #endregion
    }
}
