/*
 * Buffers log records and lets one thread at a time drain them into the current log file. A thread
 * claims ownership with TryLockToFlush, which records its managed thread id only if no thread owns
 * the queue, and then calls Flush with that id. Non-owners leave their records queued for the
 * owner. Clear and ForceUpload set flags that the drain loop acts on after each appended record
 * and once more at the end, so those requests go through the same ownership.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Lanranix.BfLog.FenmeVik.Managers.LogFile;

namespace Lanranix.BfLog.FenmeVik.Models.Log
{
    static class BfLogQueue
    {
        static private bool clearBuffer = false;
        static private bool forceUlFlag = false;
        static private int? lockId = null;
        static private bool isFlushing = false;
        static private Queue<JsonLog> logQueue = new Queue<JsonLog>();

        internal static void Enqueue(JsonLog log)
        {
            lock (((ICollection)logQueue).SyncRoot)
            {
                logQueue.Enqueue(log);
            }
        }
        internal static void Clear()
        {
            var threadId = BfLogQueue.TryLockToFlush();
            clearBuffer = true;
            Flush(threadId);
            // Runs after the flush has emptied the queue, so the spare capacity left behind can be
            // released.
            logQueue.TrimExcess();
        }
        internal static void ForceUpload()
        {
            var threadId = BfLogQueue.TryLockToFlush();
            forceUlFlag = true;
            Flush(threadId);
        }

        internal static int TryLockToFlush()
        {
            var threadId = Thread.CurrentThread.ManagedThreadId;
            lock (((ICollection)logQueue).SyncRoot)
            {
                if (lockId == null) lockId = threadId;
            }
            return threadId;
        }

        internal static void Flush(int threadId)
        {
            // isFlushing keeps a second Flush call on the owning thread from starting another
            // drain inside the first one.
            if (!isFlushing && lockId == threadId)
            {
                try
                {
                    isFlushing = true;
                    var log = Dequeue();
                    while (log != null)
                    {
                        CurrentLogFileManager.Append(log);
                        flagCheck();
                        log = Dequeue();
                    }
                    flagCheck();
                }
                finally
                {
                    isFlushing = false;
                    unlock(threadId);
                }
            }
            else unlock(threadId);
            // Work that arrived while the owner was leaving its drain loop is picked up here.
            if (hasPending() && !isFlushing) Flush(TryLockToFlush());
        }

        private static bool hasPending()
        {
            lock (((ICollection)logQueue).SyncRoot)
            {
                // Only unowned work: an owner drains it and checks again after its own unlock.
                return lockId == null && (logQueue.Count > 0 || forceUlFlag || clearBuffer);
            }
        }

        private static JsonLog Dequeue()
        {
            JsonLog log = null;
            lock (((ICollection)logQueue).SyncRoot)
            {
                // While clearBuffer is set, every queued record is discarded, so Dequeue returns
                // null and the drain loop ends.
                if (clearBuffer) logQueue.Clear();
                if (logQueue.Count <= 0) return log;
                log = logQueue.Dequeue();
                // Null entries are skipped by dequeuing again. The lock is re-entrant, so the
                // nested call does not block.
                if (log == null) return Dequeue();
            }
            return log;
        }
        private static void flagCheck()
        {
            if (forceUlFlag)
            {
                forceUlFlag = false;
                CurrentLogFileManager.ForceUpload();
            }

            if (clearBuffer)
            {
                clearBuffer = false;
                CurrentLogFileManager.Clear();
            }

        }
        static void unlock(int? threadId)
        {
            lock (((ICollection)logQueue).SyncRoot)
            {
                // Only the owning id releases the claim, so a non-owner calling Flush leaves the
                // owner's claim intact.
                if (lockId == threadId) lockId = null;
            }
        }
    }
}
