using System;
using System.Reactive.Subjects;
using System.Threading;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;


namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.Real
{
    /// <summary>
    /// PJLデータのクラスです。
    /// </summary>
    class PjlSendData
    {
        /// <summary>
        /// コマンド状態の列挙型です。
        /// </summary>
        public enum Statement
        {
            /// <summary>
            /// 初期値。
            /// </summary>
            Ready,

            Standby = Ready,

            /// <summary>
            /// 送信完了。
            /// </summary>
            Sended,

            /// <summary>
            /// 通信成功で完了。
            /// </summary>
            Successed,

            /// <summary>
            /// Cancelまたは通信エラーで完了。
            /// </summary>
            Canceled_or_Error
        }

        /// <summary>
        /// PJLのコマンドです。
        /// </summary>
        public PJLCommandBaseString CommandString { get; }

        /// <summary>
        /// PJLの結果の通知先クラスです。
        /// </summary>
        private Subject<BrCommunicationReceiveResult> QueryResultSubject { get; }
            = new Subject<BrCommunicationReceiveResult>();

        /// <summary>
        /// PJLの結果の通知先を返します。
        /// </summary>
        /// <returns>結果の通知先クラス</returns>
        public IObservable<BrCommunicationReceiveResult> QueryResultAsObserveable()
        {
            // The subject is returned as it is, so a subscriber that joins after completion gets
            // only OnCompleted and not the result.
            return QueryResultSubject;
        }

        /// <summary>
        /// 非同期通信処理のキャンセルトークンです。
        /// </summary>
        public CancellationToken? CancellationToken { get; }

        /// <summary>
        ///  コマンドの処理状態を表します。
        /// </summary>
        public Statement State { get; private set; }

        /// <summary>
        /// <see cref="PjlSendData"/>のインスタンスを生成します。
        /// </summary>
        /// <param name="commandString">処理するコマンド</param>
        /// <param name="token">中断のためのトークン</param>
        public PjlSendData(PJLCommandBaseString commandString, CancellationToken? token = null)
        {
            // The state starts at Ready, the default enum value, because it is not set here.
            CommandString = commandString;
            CancellationToken = token;
        }

        /// <summary>
        /// 処理状態を指定した状態に移行します。
        /// </summary>
        /// <param name="state">指定する処理状態</param>
        public void SetState(Statement state)
        {
            // Any state can be set, including a move back to Ready; no order of states is
            // enforced.
            State = state;
        }

        /// <summary>
        /// 指定した結果に処理状態に移行し、クエリ結果を通知します。
        /// </summary>
        /// <param name="state">指定する処理状態</param>
        /// <param name="result">指定する通信結果</param>
        public void NotifyResult(Statement state, BrCommunicationReceiveResult result)
        {
            // The state is set before the result is sent, so subscribers already see the final
            // state when they are notified.
            this.SetState(state);
            QueryResultSubject.OnNext(result);
            // The subject completes after one result, so each instance reports exactly one result;
            // later calls to OnNext do nothing.
            QueryResultSubject.OnCompleted();
        }

        /// <summary>
        /// 処理状態を処理成功に移行し、指定したクエリ結果を通知します。
        /// </summary>
        /// <param name="result">通信結果</param>
        public void NotifySuccess(BrCommunicationReceiveResult result)
        {
            this.NotifyResult(Statement.Successed, result);
        }

        /// <summary>
        /// 処理状態を処理成功に移行し、成功した結果を通知します。
        /// </summary>
        public void NotifySuccess()
        {
            // With no data to return, success is reported as a result with NoError only.
            this.NotifySuccess(new BrCommunicationReceiveResult(BrCommunicationResult.NoError));
        }

        /// <summary>
        /// 処理状態を処理キャンセルに移行します。
        /// </summary>
        /// <param name="result">通信結果</param>
        public void NotifyCancel(BrCommunicationResult result)
        {
            // Cancellation and errors both end in Canceled_or_Error; the result code is the only
            // way to tell them apart.
            this.NotifyResult(Statement.Canceled_or_Error, new BrCommunicationReceiveResult(result));
        }
    }
}
