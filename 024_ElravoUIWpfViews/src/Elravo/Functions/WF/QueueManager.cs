/*
 * Runs workflows one at a time, in enqueue order, by chaining each run onto the task of the one
 * before. State changes (Queued, Running, final) and per-job percentages reach the caller through
 * the callbacks given to Enqueue. Items stay in the list until their run ends, and that list is
 * what GetQueuedItemStatusList reports. Remove only signals the item's token: a waiting item ends
 * as Canceled when its turn comes, and a running one ends when the job engine observes the token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Workflow;

namespace Elravo.Functions.WF
{
    /// <summary>
    /// An item goes from Queued to Running and then to one of the last three states.
    /// </summary>
    public enum WorkflowState
    {
        Queued,
        Running,
        Completed,
        Canceled,
        Error,
    }

    /// <summary>State change of a queued workflow.</summary>
    public class WorkflowStateResult
    {
        public string RegisterID { get; set; }

        public WorkflowState State { get; set; }

        /// <summary>
        /// Set only when State is Error.
        /// </summary>
        public Exception Error { get; set; }

        public override string ToString()
        {
            return $"{RegisterID} {State}";
        }
    }

    /// <summary>Progress of a running workflow.</summary>
    public class WorkflowProgress
    {
        public string RegisterID { get; set; }

        /// <summary>
        /// Zero-based, from 0 to JobCount - 1.
        /// </summary>
        public int JobIndex { get; set; }

        public int JobCount { get; set; }

        public int Percent { get; set; }
    }

    /// <summary>A workflow still in the queue (waiting or running).</summary>
    public class QueuedItemStatus
    {
        public string RegisterID { get; set; }

        public WorkflowState State { get; set; }
    }

    /// <summary>
    /// Runs enqueued workflows one after another on a worker task, reporting each state change and the
    /// progress of each job. The instance is shared by the whole process.
    /// </summary>
    public class QueueManager : IDisposable
    {
        private class QueueItem
        {
            public string RegisterID;
            public Workflow Workflow;
            public Action<WorkflowStateResult> StateCallback;
            public Action<WorkflowProgress> ProgressCallback;
            public WorkflowState State;
            /// <summary>
            /// One source per item, so Remove cancels only that workflow.
            /// </summary>
            public CancellationTokenSource Cancel = new CancellationTokenSource();
        }

        private static readonly QueueManager _instance = new QueueManager();
        private readonly object _lock = new object();
        private readonly List<QueueItem> _items = new List<QueueItem>();
        /// <summary>
        /// Starts completed, so the first enqueued item runs at once.
        /// </summary>
        private Task _worker = Task.CompletedTask;

        public static QueueManager GetInstance()
        {
            return _instance;
        }

        /// <summary>Adds a workflow to the queue and returns the ID it is registered under.</summary>
        public string Enqueue(Workflow workflow, Action<WorkflowStateResult> stateCallback, Action<WorkflowProgress> progressCallback)
        {
            // A new GUID string, so each registration gets its own ID.
            var item = new QueueItem
            {
                RegisterID = Guid.NewGuid().ToString(),
                Workflow = workflow,
                StateCallback = stateCallback,
                ProgressCallback = progressCallback,
                State = WorkflowState.Queued,
            };
            lock (_lock)
            {
                _items.Add(item);
                // ContinueWith runs even after an earlier run failed. Unwrap makes the chain wait
                // for the whole RunAsync, not just its first await; without it, workflows would
                // overlap. Doing this under the lock keeps the list order and the run order the
                // same.
                _worker = _worker.ContinueWith(_ => RunAsync(item)).Unwrap();
            }
            // Reported outside the lock, so the callback never runs while holding it.
            Report(item, WorkflowState.Queued, null);
            return item.RegisterID;
        }

        /// <summary>Waiting and running workflows.</summary>
        public List<QueuedItemStatus> GetQueuedItemStatusList()
        {
            lock (_lock)
            {
                // Returns copies, so callers can read them without the lock.
                return _items.Select(i => new QueuedItemStatus { RegisterID = i.RegisterID, State = i.State }).ToList();
            }
        }

        /// <summary>Cancels a waiting or running workflow; false when no such workflow is queued.</summary>
        public bool Remove(string registerId)
        {
            lock (_lock)
            {
                var item = _items.FirstOrDefault(i => i.RegisterID == registerId);
                if (item == null)
                {
                    return false;
                }
                // True means the signal was sent; the item may still finish normally if it is past
                // its last cancellation check.
                item.Cancel.Cancel();
                return true;
            }
        }

        private async Task RunAsync(QueueItem item)
        {
            WorkflowState end = WorkflowState.Completed;
            Exception error = null;
            try
            {
                // A workflow removed while waiting never reports Running and goes straight to
                // Canceled.
                item.Cancel.Token.ThrowIfCancellationRequested();
                Report(item, WorkflowState.Running, null);
                // The job count is read once. jobIndex copies the loop variable, so each progress
                // report names its own job even when the callback runs later.
                int count = item.Workflow.JobList.Count;
                for (int index = 0; index < count; index++)
                {
                    int jobIndex = index;
                    await WorkflowJobEngine.RunAsync(item.Workflow.JobList[index], percent =>
                        item.ProgressCallback?.Invoke(new WorkflowProgress { RegisterID = item.RegisterID, JobIndex = jobIndex, JobCount = count, Percent = percent }),
                        item.Cancel.Token).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException)
            {
                // Any OperationCanceledException counts as Canceled, including one not raised by
                // this item's token.
                end = WorkflowState.Canceled;
            }
            catch (Exception e)
            {
                end = WorkflowState.Error;
                error = e;
            }
            lock (_lock)
            {
                // Removed before the final report, so the status list no longer shows the item
                // when the callback runs.
                _items.Remove(item);
            }
            Report(item, end, error);
        }

        /// <summary>
        /// State is set before the callback, so the callback sees the new state. A callback that
        /// throws during the Running report ends the workflow as Error; one that throws on the
        /// final report faults only this run, and the chain goes on.
        /// </summary>
        private static void Report(QueueItem item, WorkflowState state, Exception error)
        {
            item.State = state;
            item.StateCallback?.Invoke(new WorkflowStateResult { RegisterID = item.RegisterID, State = state, Error = error });
        }

        /// <summary>The queue is shared by the process; disposing a reference to it leaves it running.</summary>
        public void Dispose()
        {
        }
    }
}
