/*
 * Entry point for incoming log records. Each record is enriched with version, system, region and
 * serial values, then queued and flushed to the current log file, and each append restarts the
 * periodic upload timer. The manager also tracks the set of app process ids seen in records. When
 * that set empties, or no record has arrived within the upload interval, it stops the timer and
 * exits the Windows Forms application.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Lanranix.BfLog.FenmeVik.Models.Log;
using Lanranix.BfLog.FenmeVik.Constants;
using Lanranix.BfLog.FenmeVik.Services;
using Timer = System.Threading.Timer;

namespace Lanranix.BfLog.FenmeVik.Managers.Common
{
    static class LoggerManager
    {
        private static HashSet<string> appPids = new HashSet<string>();
        private static Timer uploadTimer;
        private static DateTime latestLoggedAt = DateTime.Now;

        private static WinRegistryValuesService _setting = WinRegistryValuesService.Instance();
        internal static void AppendLog(JsonLog log)
        {
            addAppPid(log);
            latestLoggedAt = DateTime.Now;
            log.AddMyInfo();
            log.AddSystemValues();
            log.AddRegionCulture();
            log.AddSerialNo();

            // The flush lock is claimed before enqueuing. If another thread already owns it, this
            // record waits in the queue for that owner, and this thread's Flush does not drain.
            var lockId = BfLogQueue.TryLockToFlush();
            BfLogQueue.Enqueue(log);
            BfLogQueue.Flush(lockId);

            UploadTimerReset();
        }

        internal static void Clear()
        {
            BfLogQueue.Clear();
        }

        internal static void ForceUpload()
        {
            BfLogQueue.ForceUpload();
            // Exit after a timed upload happens only when no app ids remain or nothing was logged
            // for a whole interval.
            if (isIdle()) Application.Exit();
        }

        internal static void FinalizeApp(string pid)
        {
            lock (appPids)
            {
                appPids.Remove(pid);
            }

            if (isIdle())
            {
                UploadTimerStop();
                Application.Exit();
            }
        }

        internal static void UploadTimerReset()
        {
            UploadTimerStop();
            TimerCallback callback = obj => ForceUpload();
            // With nothing configured, the default table gives "60", so the period is 60 * 1000 *
            // 60 = 3,600,000 ms. The 30 applies only when the stored text is not an integer.
            int interval = SettingManager.GetInt(SettingKeys.IntervalMinutes, 30) * 1000 * 60;
            uploadTimer = new Timer(callback, null, interval, interval);
        }

        internal static void UploadTimerStop()
        {
            if (uploadTimer != null) uploadTimer.Dispose();
        }

        private static void addAppPid(JsonLog log)
        {
            string pid = log["misc.common.app.pid"];
            if (!String.IsNullOrEmpty(pid))
            {
                lock (appPids)
                {
                    appPids.Add(pid);
                }
            }
        }

        private static bool isIdle()
        {
            // Example with the default 60: a record last logged 61 minutes ago makes the manager
            // idle even while app ids remain.
            return appPids.Count == 0 || latestLoggedAt.AddMinutes(SettingManager.GetInt(SettingKeys.IntervalMinutes, 30)) < DateTime.Now;
        }
    }
}
