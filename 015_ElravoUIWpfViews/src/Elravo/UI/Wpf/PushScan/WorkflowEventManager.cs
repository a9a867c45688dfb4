/*
 * Runs a requested workflow: a subclass builds it, Start enqueues it in the shared QueueManager,
 * waits until the state callback reports Completed, Canceled or Error, and reports wait and end
 * states to another process over a named pipe. A static dictionary, guarded by a static lock, maps
 * each requester's ID to the ID returned by Enqueue, so the static Cancel can remove a queued
 * workflow when a cancel command arrives. ExitFunc runs after a failed creation and in Start's
 * finally block; it removes that entry and may shut the application down when no other queued
 * items remain. RequestParser receives pipe data, chooses a subclass or a cancel by data type and
 * command, and keeps a close-veto function registered while the work runs.
 */
using MahApps.Metro.Controls.Dialogs;
using MvvmCross.Platform;
using Elravo.Common.Log;
using Elravo.Functions.WF;
using Elravo.UI.Core.Services;
using Elravo.UI.Shared.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.UI.Wpf.PushScan
{
    /// <summary>
    /// Subclasses supply the workflow, the requester's ID and the two queue callbacks; Start drives
    /// them in order and ExitFunc cleans up afterwards.
    /// </summary>
    public abstract class WorkflowEventBase
    {
        /// <summary>
        /// Static, so one lock serializes access to the dictionary across all instances and the
        /// static Cancel.
        /// </summary>
        protected static object lockObj = new object();
        /// <summary>
        /// Shared by every instance: requester ID to the ID that QueueManager.Enqueue returned,
        /// which is the ID Remove expects.
        /// </summary>
        protected static Dictionary<string, string> registerIdDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Set by Enqueue in Start and cleared to null by ExitFunc; ExitFunc also uses it to leave
        /// this workflow out of the remaining-items count.
        /// </summary>
        protected string registerID;

        /// <summary>
        /// Property initializers run per instance, so each manager has its own error state; only ID
        /// is changed, just before each send.
        /// </summary>
        protected virtual PushScanState GenericError { get; set; } =
            new PushScanState()
            {
                ID = "",
                MessageBody = Properties.Resources.SCN_PUSH_SCAN_GENERIC_ERROR_MESSAGE,
                MessageTitle = Properties.Resources.SCN_PUSH_SCAN_GENERIC_ERROR_TITLE,
                ModelName = "",
                PageCount = 0,
                State = PushScanState.StateType.Error
            };

        /// <summary>
        /// Sent once before enqueueing, so the receiver shows a waiting state until the workflow
        /// reports progress or an end state.
        /// </summary>
        protected virtual PushScanState NotifyStateWait { get; set; } =
            new PushScanState()
            {
                ID = "",
                MessageBody = string.Empty,
                MessageTitle = Properties.Resources.SCN_PUSH_SCAN_NOTIFY_WAITING_TITLE2,
                ModelName = "",
                PageCount = 0,
                State = PushScanState.StateType.Wait
            };

        /// <summary>
        /// Set by NotifyEvent when a Completed or Error state was sent without an exception; Start
        /// reads it after the wait to decide whether a fallback error must be sent.
        /// </summary>
        private bool IsNotifyEndCalled = false;

        /// <summary>
        /// The state callback is invoked by QueueManager; its Completed, Canceled or Error state
        /// releases the wait in Start.
        /// </summary>
        protected abstract Elravo.Common.Descriptor.Workflow.Workflow CreateWorkflow();
        protected abstract string GetShatikuID();
        protected abstract void WorkflowStateCallback(WorkflowStateResult state);
        protected abstract void WorkflowProgressCallback(WorkflowProgress progress);

        /// <summary>
        /// Stamps the shared error state with the requester's ID before sending, so the receiver
        /// can match the message to its request.
        /// </summary>
        protected virtual void NotifyGenericError()
        {
            GenericError.ID = GetShatikuID();
            NotifyEvent(GenericError);
        }

        public async Task Start()
        {
            string shatikuId = GetShatikuID();

            Elravo.Common.Descriptor.Workflow.Workflow workflow = null;
            try
            {
                // Any exception here takes the early path: error notification, trace log and
                // ExitFunc, with nothing enqueued.
                workflow = CreateWorkflow();
            }
            catch (Exception e)
            {
                NotifyGenericError();
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "WorkflowEventManager fail to create workflow", shatikuId, e);
                await ExitFunc();
                return;
            }

            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, $"Requested Workflow Start", shatikuId);

            try
            {
                // The wait state is sent before Enqueue, so it reaches the receiver before
                // anything the callbacks send.
                NotifyStateWait.ID = shatikuId;
                NotifyEvent(NotifyStateWait);

                /*
                 * Application Service 初期化
                 */
                new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());

                /*
                 * Enqueue to queue manager
                 *
                 * Queどうしのイベントの依存関係を排除するため、
                 * Completeイベントはネストさせておらず、
                 * QueueManagerに状態通知が戻った後でNotifyするようにしている
                 */
                using (ManualResetEvent mre = new ManualResetEvent(false))
                {
                    QueueManager queue = QueueManager.GetInstance();
                    // The state callback always runs its finally block, so even when
                    // WorkflowStateCallback throws, a terminal state still sets the event and
                    // Start does not wait forever.
                    registerID = queue.Enqueue(workflow,
                            (state) =>
                            {
                                try
                                {
                                    WorkflowStateCallback(state);
                                }
                                catch (Exception e)
                                {
                                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", e, state).Wait();
                                }
                                finally
                                {
                                    // Only these three states end the wait; any other state leaves
                                    // the event unset.
                                    switch (state.State)
                                    {
                                        case WorkflowState.Completed:
                                        case WorkflowState.Canceled:
                                        case WorkflowState.Error:
                                            mre.Set();
                                            break;
                                    }
                                }
                            },
                           WorkflowProgressCallback
                           );
                    lock (lockObj)
                    {
                        // The key is the requester's ID that a cancel request carries; the value is
                        // the ID returned by Enqueue. Add throws if the requester's ID is already
                        // present, and the outer catch handles it.
                        registerIdDictionary.Add(shatikuId, registerID);
                    }
                    // WaitOne blocks, so it runs on a thread-pool thread and Start awaits it
                    // instead of blocking its caller.
                    await Task.Run(() => mre.WaitOne());

                    /*
                     * 何らかの理由で完了イベント通知が行われなかった場合は
                     * 完了通知をここで送る
                     */
                    if (IsNotifyEndCalled == false)
                    {
                        // Reached when the workflow ended but no Completed or Error state was sent
                        // successfully, for example after a Canceled state, so the receiver still
                        // gets an end state.
                        GenericError.ID = shatikuId;
                        NotifyEvent(GenericError);
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "WorkflowEventManager fail to create workflow", shatikuId);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the steps above, including a duplicate key in the dictionary,
                // are logged here; the finally block still runs ExitFunc.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", e);
            }
            finally
            {
                await ExitFunc();
            }
        }



        #region Notify（外部送信系）
        /// <summary>
        /// 外部プロセスに状態遷移を通知する
        /// </summary>
        /// <param name="state"></param>
        protected void NotifyEvent(PushScanState state)
        {
            // Exceptions are logged and not rethrown, so a pipe failure never stops Start; in that
            // case IsNotifyEndCalled stays unchanged.
            try
            {
                SHCNamedPipeDataObject dataObject = new SHCNamedPipeDataObject()
                {
                    DataType = (int)SHCNamedPipeDataType.PushScanState,
                    Data = PushScanState.Serialize(state)
                };
                // Connects to the local machine (".") with a timeout argument of 30000 on each
                // send; a new client is created for every notification.
                SHCNamedPipeClient client = new SHCNamedPipeClient("iPSNotifyEventPipe_YA", ".", 30000);

                // Waits synchronously on the send task, so NotifyEvent returns only after the pipe
                // call finishes.
                var result = client.SendDataObject(dataObject).Result;

                if ((int)result != (int)SHCNamedPipeRet.Success)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Warning, "fail to send", state).Wait();
                }
                else
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "Send to SHC", state).Wait();
                }

                // Only Completed and Error count as an end; a Canceled workflow makes Start send
                // GenericError afterwards.
                if (state.State == PushScanState.StateType.Completed || state.State == PushScanState.StateType.Error)
                {
                    IsNotifyEndCalled = true; //開始から終了、開始から異常の２パターンあり、IOTでは開始通知に全て任せているため両方のパターンをカウント
                }
            }
            catch (Exception e)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "", e, state).Wait();
            }
        }

        /// <summary>
        /// Returns true when a shutdown is requested or the named mutex is free, and false only
        /// when the mutex is held, forceClose is false and queued items remain.
        /// </summary>
        public static async Task<bool> CloseApplicationIfNeeded(bool forceClose)
        {
            using (Mutex mutex = new Mutex(false, App.GetNoUIApplicationMutexName()))
            {
                // A zero timeout tests the mutex without waiting; failure means the mutex is held,
                // and only then is a shutdown considered.
                if (!mutex.WaitOne(0, false))
                {
                    if (forceClose)
                    {
                        // Shutdown must run on the UI thread, so it is posted to the WPF
                        // dispatcher and awaited.
                        await System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => System.Windows.Application.Current.Shutdown()));
                        return true;
                    }
                    else
                    {
                        using (QueueManager queue = QueueManager.GetInstance())
                        {
                            // Without forceClose, the application closes only when QueueManager
                            // reports no queued items.
                            if (queue.GetQueuedItemStatusList().Count == 0)
                            {
                                await System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() => System.Windows.Application.Current.Shutdown()));
                                return true;
                            }
                        }
                        return false;
                    }
                }

                // Reached only when WaitOne acquired the mutex, so it is released before the using
                // block disposes it; nothing is shut down on this path.
                mutex.ReleaseMutex();
            }

            return true;
        }
        #endregion



        #region Startの処理を途中でキャンセル
        /// <summary>
        /// Closes the application when QueueManager holds no items other than this one, then drops
        /// this instance's dictionary entry and clears registerID, so a later Cancel with the same
        /// requester ID returns false.
        /// </summary>
        protected async Task ExitFunc()
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "PushScanWorkflow");

            /**
             * 他のイベントがない場合には閉じる
             */
            if (QueueManager.GetInstance().GetQueuedItemStatusList().Where(x => x.RegisterID != registerID).Count() == 0)
            {
                await CloseApplicationIfNeeded(true);
            }

            /*
             * RegisterIdDictionaryから削除する
             */
            lock (lockObj)
            {
                // The entry is removed by the requester's ID only when this instance's registerID
                // is stored as a value.
                if (registerIdDictionary.ContainsValue(registerID))
                {
                    registerIdDictionary.Remove(GetShatikuID());
                }
                registerID = null;
            }
        }

        /// <summary>
        /// Called from pipe commands; the command ID must match a requester ID that a running Start
        /// has registered. Returns QueueManager.Remove's result, or false when the ID is unknown or
        /// any exception is thrown.
        /// </summary>
        public static bool Cancel(string commandId)
        {
            try
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "PushScan Cancel Request").Wait();
                lock (lockObj)
                {
                    if (registerIdDictionary.ContainsKey(commandId))
                    {
                        /* RequestIDがSHCから送られるコードになっているので、TraceIDに変換して処理する */
                        var traceId = registerIdDictionary[commandId];
                        // The lookup and the removal happen under the same lock, so ExitFunc
                        // cannot delete the entry between them.
                        bool ret = QueueManager.GetInstance().Remove(traceId);
                        if (ret)
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "Success PushScan Cancel Request").Wait();
                        }
                        else
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "Failure PushScan Cancel Request ").Wait();
                        }
                        return ret;
                    }
                    else
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "Failure PushScan Cancel Request ").Wait();
                        return false;
                    }
                }
            }
            catch
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Info, "Success PushScan Cancel Request").Wait();
                return false;
            }
        }
        #endregion

        #region Notify（内部通知系）
        /// <summary>
        /// Wraps a job ID and raw bytes in a SerializedJob message through its builder.
        /// </summary>
        protected static Elravo.Common.Descriptor.Workflow.SerializedJob CreateSerializedJob(string jobId, Google.ProtocolBuffers.ByteString bstr)
        {
            var builder = Elravo.Common.Descriptor.Workflow.SerializedJob.CreateBuilder();
            builder.SetJobId(jobId);
            builder.SetJobData(bstr);
            return builder.Build();
        }

        #endregion
    }

    /// <summary>
    /// SHCからの要求を元にWorkFlowEvnetを生成するクラス
    /// </summary>
    public class RequestParser
    {
        /// <summary>
        /// Returns at once: parsing, the workflow run and cleanup all happen on a thread-pool task.
        /// </summary>
        public static void CommandRequestEvent(object o, SHCNamedPipeServer.DataReceivedEventArgs eventArgs)
        {
            SHCNamedPipeDataObject dataObj = eventArgs.ReceivedData;

            Task.Run(async () =>
            {
                // The close veto is registered before dispatch and removed after Start finishes,
                // so the application refuses to close while this request is handled.
                Func<bool> func = AddCanCloseFunction();
                WorkflowEventBase workflowEvent = null;
                // Data types other than these three leave workflowEvent null, so only the veto is
                // added and removed.
                switch ((SHCNamedPipeDataType)dataObj.DataType)
                {
                    case SHCNamedPipeDataType.PushScanCommand:
                        try
                        {
                            PushScanCommand cmd = PushScanCommand.Deserialize(dataObj.Data);
                            switch (cmd.Command)
                            {
                                case PushScanCommand.CommandType.StartScan:
                                    // Starting a scan creates a manager that Start runs below; a
                                    // cancel is handled at once and starts nothing.
                                    workflowEvent = new PushScanEventManager(cmd);
                                    break;
                                case PushScanCommand.CommandType.CancelScan:
                                    WorkflowEventBase.Cancel(cmd.ID);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            await Common.Log.LogOutput.GetInstance().WriteAsync(Common.Log.LogOutput.Event.Error, "", e);
                        }
                        break;
                    case SHCNamedPipeDataType.PrinterManufacturerCommand:
                        try
                        {
                            var request = RequestCommand<string>.Deserialize(dataObj.Data);
                            switch (request.Command)
                            {
                                case RequestCommand<string>.CommandType.Start:
                                    // The ping data type uses the same command structure; only the
                                    // second constructor argument differs, false here and true for
                                    // ping.
                                    workflowEvent = new WorkflowEventManager(request, false);
                                    break;
                                case RequestCommand<string>.CommandType.Cancel:
                                    WorkflowEventBase.Cancel(request.ID);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            await Common.Log.LogOutput.GetInstance().WriteAsync(Common.Log.LogOutput.Event.Error, "", e);
                        }
                        break;
                    case SHCNamedPipeDataType.PrinterManufacturerPingCommand:
                        try
                        {
                            var request = RequestCommand<string>.Deserialize(dataObj.Data);
                            switch (request.Command)
                            {
                                case RequestCommand<string>.CommandType.Start:
                                    workflowEvent = new WorkflowEventManager(request, true);
                                    break;
                                case RequestCommand<string>.CommandType.Cancel:
                                    WorkflowEventBase.Cancel(request.ID);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            await Common.Log.LogOutput.GetInstance().WriteAsync(Common.Log.LogOutput.Event.Error, "", e);
                        }
                        break;
                }
                // Start is awaited, so RemoveCanCloseFunction runs only after the workflow and
                // ExitFunc have finished.
                if (workflowEvent != null)
                {
                    await workflowEvent.Start();
                }
                RemoveCanCloseFunction(func);
            });
        }

        /// <summary>
        /// The returned delegate is the same instance that must later be passed to
        /// RemoveCanCloseFunction.
        /// </summary>
        static Func<bool> AddCanCloseFunction()
        {
            Func<bool> func = new Func<bool>(() =>
            {
                // Any queued item blocks closing: with 2 items the function shows the error dialog
                // and returns false; with 0 it returns true.
                int exeCount = QueueManager.GetInstance().GetQueuedItemStatusList().Count;
                if (exeCount != 0)
                {
                    ShowDenyClosingError();
                    return false;
                }
                return true;
            });
            ApplicationService.Instance.AddCanCloseFunctionListWithThreadSafe(func);
            return func;
        }
        static void RemoveCanCloseFunction(Func<bool> func)
        {
            ApplicationService.Instance.RemoveCanCloseFunctionListWithThreadSafe(func);
        }

        /// <summary>
        /// Builds the error info for a push scan that is in progress and shows it through the error
        /// dialog manager.
        /// </summary>
        static void ShowDenyClosingError()
        {
            var errorDialogManager = new Elravo.UI.Core.ViewModels.ErrorDialogManager();
            var errorInfoService = new Elravo.UI.Wpf.Services.ErrorMessageService();
            errorDialogManager.ShowError(errorInfoService.GetPushScanSettingDenyClosingErrorInfo());
        }
    }
}
