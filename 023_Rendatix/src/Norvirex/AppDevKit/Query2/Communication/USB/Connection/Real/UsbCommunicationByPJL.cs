/*
 * Serializes PJL queries to a USB printer connection through one background thread while callers
 * await results. QueryAsync queues a PjlSendData under LockObject and waits up to
 * CommunicationTimeout. Every 500 ms the thread handles cancellations, opens the connection if
 * needed, sends waiting commands and reads replies until an empty read. Replies are matched to
 * queries by response-ID prefix. Open-time commands are sent once per open and their replies
 * cached, so later identical queries are answered from the cache. Any failure closes the
 * connection and fails every pending query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Reactive.Linq;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.Real
{
    /// <inheritdoc/>
    public class UsbCommunicationByPJL : ICommunicationByPJL, IDisposable
    {
        /// <summary>
        /// (外部環境から依存性注入) プリンタとのUSB直接接続インターフェース.
        /// </summary>
        private IFenviRa UsbConnection { get; }

        /// <summary>
        /// 通信スレッド.
        /// </summary>
        private Thread CommunicationThread { get; }

        /// <summary>
        /// オープン時に送信するPJLコマンドのリスト.
        /// </summary>
        /// <remarks>
        /// この物理プリンタ通信インスタンスが生成された直後に送られるPJLコマンドのリスト。
        /// もしここで設定したPJLコマンドを使用して、物理プリンタ通信インスタンスから直接PJLを送信した場合、
        /// 新たにPJLは送信されず、ここで設定したPJLコマンドのレスポンスが直接帰ってくる。
        /// </remarks>
        private List<PJLCommandBaseString> PjlListForSendingAtOpen { get; }

        /// <summary>
        /// オープン時に送信したPJLコマンドに対するレスポンスを格納するディクショナリ.
        /// </summary>
        /// <value>Key=PJLコマンド, value=レスポンス</value>
        private Dictionary<string,BrCommunicationReceiveResult> PjlResponseOfPjlListForSendingAtOpen { get; } = new Dictionary<string,BrCommunicationReceiveResult>();

        /// <summary>
        /// 監視スレッドから監視終了を通知するフラグ.
        /// </summary>
        private bool IsMonitoringEnd { get;  set; }

        /// <summary>
        /// コマンド送信要求と結果返却を行うコマンド要求クラスリスト.
        /// </summary>
        private List<PjlSendData> PjlQueryList { get; } = new List<PjlSendData>();

        /// <summary>
        /// スレッドロック用オブジェクト.
        /// このオブジェクトを使ってスレッドロックをかける.
        /// </summary>
        private object LockObject { get; } = new object();

        /// <summary>
        /// 物理プリンタとの通信タイムアウト時間.
        /// </summary>
        public TimeSpan CommunicationTimeout { get; }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="brUsbConnection">(外部環境から依存性注入) プリンタとのUSB直接接続インターフェース</param>
        /// <param name="pjlListAtOpen">
        /// オープン時に送信するPJLコマンドのリスト。
        /// この物理プリンタ通信インスタンスが生成された直後に送られるPJLコマンドのリスト。
        /// もしここで設定したPJLコマンドを使用して、物理プリンタ通信インスタンスから直接PJLを送信した場合、
        /// 新たにPJLは送信されず、ここで設定したPJLコマンドのレスポンスが直接帰ってくる。
        /// </param>
        /// <param name="communicationTimeout">
        /// 物理プリンタとの通信タイムアウト時間。
        /// この時間を過ぎても応答を返さない場合は、物理プリンタ通信エラーが返却される。
        /// </param>
        public UsbCommunicationByPJL(
            IFenviRa brUsbConnection,
            List<PJLCommandBaseString> pjlListAtOpen=null,
            TimeSpan? communicationTimeout = default(TimeSpan?))
        {
            this.UsbConnection = brUsbConnection;
            this.PjlListForSendingAtOpen = pjlListAtOpen ?? new List<PJLCommandBaseString>();
            // Without an explicit timeout, each query waits at most 30 seconds for its result.
            this.CommunicationTimeout = communicationTimeout ?? TimeSpan.FromSeconds(30);

            // 通信スレッド生成
            this.CommunicationThread = new Thread(this.CommunicationThreadFunc);
            // 通信スレッド開始
            this.CommunicationThread.Start();
        }

        /// <summary>
        /// インスタンス破棄処理.
        /// インスタンスを破棄する際に通信スレッドなど調整が必要な場合は、このメソッドに記述する.
        /// </summary>
        public void Dispose()
        {
            // The loop notices the flag only at the top of its next cycle, so Join can wait
            // through a sleep and a full send-and-receive pass. The thread then closes the
            // connection and fails all queued queries with OtherError.
            this.IsMonitoringEnd = true;
            this.CommunicationThread.Join();
        }

        /// <inheritdoc/>
        public async Task<BrCommunicationReceiveResult> QueryAsync(
            PJLCommandBaseString pjlBaseString, CancellationToken? token = null)
        {
            // Task.Run moves the blocking Wait below onto a pool thread, so the awaiting caller is
            // not blocked.
            return await Task.Run(() =>
            {
                var data = new PjlSendData(pjlBaseString, token);
                lock (this.LockObject)
                {
                    this.PjlQueryList.Add(data);
                }

                // 送信したコマンドに対するレスポンスが返却されるまで待つ.
                // 送信したコマンドに対するレスポンスは、返却データの最後に格納されることが担保されている。
                // なので送信したコマンドに対するレスポンスが返却された場合は、返却データの最終レコードを見れば判断できる。
                BrCommunicationReceiveResult returnResult = data.QueryResultAsObserveable()  // 非同期Taskのあるレスポンス通知を非同期Observableに変換して返却
                                     .Timeout(this.CommunicationTimeout, Observable.Return(new BrCommunicationReceiveResult(BrCommunicationResult.ErrorTimeout)))  // タイムアウト
                                     .FirstOrDefaultAsync()  // タスクをリターンで返却
                                     .Wait();  // Wait()は、(タイムアウトしない限り)でタスク内の返却が終わるまで待つ

			    // Throws OperationCanceledException whenever the token was canceled, even if a
			    // result arrived. The wait itself ends because CheckCancel answers canceled
			    // queries with OtherError.
			    token?.ThrowIfCancellationRequested();

                return returnResult;
            });
        }

        #region private methods

        /// <summary>
        /// 物理プリンタ通信のメインスレッド関数.
        /// PJL送信要求&PJLコマンド通信レスポンス要求リストから、この関数でPJLコマンド通信を行う。
        /// </summary>
        private void CommunicationThreadFunc()
        {
            while (this.IsMonitoringEnd == false)
            {
                // Each cycle starts with a 500 ms pause, so a new query can wait up to that long
                // before being sent.
                Thread.Sleep(500);

                var result = this.SendAndReceive();
                if (result != BrCommunicationResult.NoError)
                {
                    // Closing fails every queued query with this result and drops cached open-time
                    // replies; the next cycle runs Open again.
                    this.Close(result);
                }
            }

            this.Close(BrCommunicationResult.OtherError);
        }

        /// <summary>
        /// 通信関数.
        /// Openして、送信して、受信するという一連の送受信関数側から見た処理単位.
        /// </summary>
        /// <returns>処理結果</returns>
        private BrCommunicationResult SendAndReceive()
        {
            // Queries already canceled at this point are removed before Open and SendPjls, so they
            // are never written to the printer.
            this.CheckCancel();

            // Open
            BrCommunicationResult result = this.Open();
            if (result != BrCommunicationResult.NoError)
            {
                return result;
            }

            // Send
            result = this.SendPjls();
            if (result != BrCommunicationResult.NoError)
            {
                return result;
            }

            // Receive
            result = this.ReceiveResponces();
            if (result != BrCommunicationResult.NoError)
            {
                return result;
            }

            return BrCommunicationResult.NoError;
        }

        /// <summary>
        /// 物理プリンタのオープン処理.
        /// </summary>
        /// <returns>処理結果</returns>
        private BrCommunicationResult Open()
        {
            // Open-time commands are sent only when this call actually opens the connection, so
            // they go out once per session.
            if (this.UsbConnection.IsOpened)
            {
                return BrCommunicationResult.NoError;
            }

            BrCommunicationResult result = this.UsbConnection.Open();
            if (result != BrCommunicationResult.NoError)
            {
                return result;
            }

            // 設定されているオープン時送信PJLコマンドを送信する
            foreach (var pjlCommandString in this.PjlListForSendingAtOpen)
            {
                // Replies to these commands are not read here; they arrive in ReceiveResponces and
                // are cached there by response ID.
                result = this.UsbConnection.SendPjl(pjlCommandString.SendPJLCommanString);
                if (result != BrCommunicationResult.NoError)
                {
                    return result;
                }
            }

            return BrCommunicationResult.NoError;
        }

        /// <summary>
        /// 物理プリンタのクローズ処理.
        /// </summary>
        private void Close(BrCommunicationResult result)
        {
            lock (this.LockObject)
            {
                // コマンド待ちのものは、結果を返却
                foreach(var command in this.PjlQueryList)
                {
                    command.NotifyCancel(result);
                }
                this.PjlQueryList.Clear();

                // Cached replies belong to the closed session, so later duplicate queries must
                // wait for the replies of the next session.
                this.PjlResponseOfPjlListForSendingAtOpen.Clear();
            }

            // Runs outside the lock, after every waiting query has been notified.
            this.UsbConnection.Close();
        }

        /// <summary>
        /// PJL送信.
        /// </summary>
        /// <returns>処理結果</returns>
        private BrCommunicationResult SendPjls()
        {
            lock (this.LockObject)
            {
                foreach (PjlSendData sendCommand in this.PjlQueryList)
                {
                    // Only commands not yet handled are sent; commands already sent stay in the
                    // list waiting for their reply.
                    if (sendCommand.State != PjlSendData.Statement.Standby)
                    {
                        continue;
                    }

                    // A query identical to an open-time command is not written again. It is marked
                    // sent and later answered from the cached reply in ReceiveResponces.
                    if (this.IsSameCommandToCommandSendingAtOpen(sendCommand))
                    {
                        // オープン時に送信したコマンドと同じコマンドの場合は、
                        // 再送信はせず、送信済みにする
                        sendCommand.SetState(PjlSendData.Statement.Sended);
                        continue;
                    }

                    // PJLを送信する
                    BrCommunicationResult result = this.UsbConnection.SendPjl(sendCommand.CommandString.SendPJLCommanString);
                    if (result != BrCommunicationResult.NoError)
                    {
                        // Returning here leaves later commands in Standby, but the thread then
                        // closes the connection and fails the whole list with this result.
                        return result;
                    }

                    sendCommand.SetState(PjlSendData.Statement.Sended);

                    // PJL送信の結果を待たないコマンドの場合は、
                    // PJL送信成功を返す
                    if (sendCommand.CommandString.IsNeedResponce == false)
                    {
                        // Commands that need no reply are completed right after the write, without
                        // waiting for data.
                        sendCommand.NotifySuccess();
                    }
                }
            }

            return BrCommunicationResult.NoError;
        }

        /// <summary>
        /// 受信ループ.
        /// </summary>
        /// <remarks>
        /// ReceiveResponceを受信できなくなるまでループする.
        /// 受信データは、大きいデータを受信する場合があるので、一回の受信で4096バイト読んだら、次の受信が来ないかチェックし、
        /// 一度に返却するため及びスリープ時間を設ける関係で、終端コードがあるまでループする。
        /// </remarks>
        /// <returns>処理結果</returns>
        private BrCommunicationResult ReceiveResponces()
        {
            // Each pass reads one complete reply. The loop ends on the first empty reply, or on a
            // read error, which is returned so the thread closes the connection.
            while (true)
            {
                var result = this.ReceiveResponce();
				if(result.Result != BrCommunicationResult.NoError)
                {
                    return result.Result;
                }

                lock (this.LockObject)
                {
                    // 受信データが空文字列の場合
                    if (string.IsNullOrEmpty(result.ReceivedData))
                    {
                        // オープン時に通信したPJLコマンドの場合は、レスポンスと同じレスポンスを返す。
                        this.GetSameCommandToCommandSendingAtOpen().Where(command => this.PjlResponseOfPjlListForSendingAtOpen.ContainsKey(command.CommandString.SendPJLCommanString))
                                     .ToList()
                                     .ForEach(command =>
                                     {
                                         command.NotifySuccess(this.PjlResponseOfPjlListForSendingAtOpen[command.CommandString.SendPJLCommanString]);
                                     });
                        break;
                    }
                    else
                    {
                        // A reply goes to every waiting query that needs a response and whose
                        // response ID starts the received text, so two queued queries with the
                        // same ID both receive it.
                        this.PjlQueryList.Where(command => command.CommandString.IsNeedResponce && result.ReceivedData.StartsWith(command.CommandString.ResponcePJLCommanID))
                                     .ToList()
                                     .ForEach(command =>
                                     {
                                         command.NotifySuccess(result);
                                     });
                        // RemoveQueryCommand takes LockObject again; lock is reentrant on the same
                        // thread, so this does not block.
                        this.RemoveQueryCommand(PjlSendData.Statement.Successed);

                        // The same reply is cached for every open-time command whose response ID
                        // it starts with, replacing any earlier reply, so duplicates get the
                        // latest one.
                        this.PjlListForSendingAtOpen.Where(command=> result.ReceivedData.StartsWith(command.ResponcePJLCommanID))
                            .ToList()
                            .ForEach(command =>
                            {
                                this.PjlResponseOfPjlListForSendingAtOpen[command.SendPJLCommanString] = result;
                            });
                    }
                }
            }

            return BrCommunicationResult.NoError;
        }

        /// <summary>
        /// 受信処理.
        /// </summary>
        /// <param name="preReceivedData">前回の受信データ</param>
        /// <returns>受信データ</returns>
        private BrCommunicationReceiveResult ReceiveResponce(byte[] preReceivedData=null)
        {
            BrCommunicationReceiveResult result = this.UsbConnection.ReceiveData();
			if(result.Result != BrCommunicationResult.NoError)
            {
                // A read error drops any chunks gathered in earlier calls and returns only the
                // error.
                return result;
            }

            var sumdata =(preReceivedData != null) ? preReceivedData.Concat(result.ReceivedRawData).ToArray() : result.ReceivedRawData;
            sumdata = sumdata ?? new byte[]{};
            // The whole accumulated buffer is converted again at each step, so the returned string
            // always covers every chunk read so far.
            string receivedDataString = PJLByteDataConverter.ConvertToString(sumdata);
            BrCommunicationReceiveResult sumresult = new BrCommunicationReceiveResult(result.Result, receivedDataString, sumdata);

            if(result.ReceivedRawData.Count() == 4096)
            {
                Thread.Sleep(500);
                return this.ReceiveResponce(sumresult.ReceivedRawData);
            }

            if (result.ReceivedRawData == null || result.ReceivedRawData.Count() == 0)
            {
                return sumresult;
            }

            // 終端がフォームフィード(0x0C)の場合は受信完了
            if (result.ReceivedRawData.Last() == 0x0C)
            {
                return sumresult;
            }

            Thread.Sleep(500);

            return this.ReceiveResponce(sumresult.ReceivedRawData);
        }

        /// <summary>
        /// キャンセル要求チェック.
        /// </summary>
        private void CheckCancel()
        {
            lock (this.LockObject)
            {
                // Canceled queries are answered with OtherError and then removed by their
                // Canceled_or_Error state.
                this.PjlQueryList.Where(command => command.CancellationToken?.IsCancellationRequested == true)
                             .ToList()
                             .ForEach(command =>
                             {
                                 command.NotifyCancel(BrCommunicationResult.OtherError);
                             });
                this.RemoveQueryCommand(PjlSendData.Statement.Canceled_or_Error);
            }
        }

        /// <summary>
        /// PjlListForSendingAtOpenと比較して、送信対象がオープン時に送信したコマンドと同じコマンドのリストを返却する。
        /// </summary>
        /// <returns>オープン時に送信したコマンドと同じコマンドのリスト</returns>
        private List<PjlSendData> GetSameCommandToCommandSendingAtOpen()
        {
            return this.PjlQueryList.Where(p => this.IsSameCommandToCommandSendingAtOpen(p)).ToList();
        }

        /// <summary>
        /// PjlListForSendingAtOpenと比較して、送信対象がオープン時に送信したコマンドと同じコマンドかを判定する。
        /// </summary>
        /// <param name="command">送信コマンド</param>
        /// <returns>送信コマンドは、オープン時に送信したコマンドと同じコマンドの場合はtrue、違う場合はfalseを返却する</returns>
        private bool IsSameCommandToCommandSendingAtOpen(PjlSendData command)
        {
            // Matching is exact equality of the send strings; response IDs are not compared here.
            return this.PjlListForSendingAtOpen.Select(p => p.SendPJLCommanString).Contains(command.CommandString.SendPJLCommanString);
        }

        /// <summary>
        /// 送信してきたコマンド要求を削除する.
        /// </summary>
        /// <param name="state">削除対象コマンド状態</param>
        private void RemoveQueryCommand(PjlSendData.Statement state)
        {
            lock (this.LockObject)
            {
                // ToList takes a snapshot first, so removing items does not alter the sequence
                // being enumerated.
                foreach (var c in this.PjlQueryList.Where(c => c.State == state).ToList())
                {
                    this.PjlQueryList.Remove(c);
                }
            }
        }

        #endregion

    }
}
