/*
 * Public, COM-visible entry point that turns calls into log entries and hands them to
 * PipeController on background threads, so callers never block on the pipe or see its failures.
 * Each public method wraps its work in safetyManagedThreadRun, which starts a fresh thread and
 * turns any exception into an error log. Entries carry a common.trackId that WriteLog fills in
 * when it is missing and returns, so the caller can tie later entries together. The constructor
 * starts the manager check in the background, and every send repeats that check anyway.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Lanranix.BfLog.Lib.Net.Model;
using Lanranix.BfLog.Lib.Net.Controller;
using System.Runtime.InteropServices;

namespace Lanranix.BfLog.Lib.Net
{
    /// <summary>
    /// AutoDual exposes the public methods to COM clients through a dual interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BfLogger
    {
        private static readonly string TRACK_ID_KEY = "common.trackId";

        public BfLogger()
        {
            safetyManagedThreadRun(initExe);
        }

        public void FinalizeApp()
        {
            safetyManagedThreadRun(() => {
                var log = new Dictionary<string, string>() {
                    {"common.menuId", "FinalizeApp"},
                    {"common.functionId", "LoggerAdded"},
                    {TRACK_ID_KEY, Guid.NewGuid().ToString()}
                };
                // Sent on this thread, so the entry reaches the collector before FINALIZE.
                sendLogWithDefaultValues(log);
                // Uses the current process id, cached by CallerInfo.
                PipeController.SendFinalizeApp(CallerInfo.ProcessID);
            });
        }

        public void ForceUpload()
        {
            safetyManagedThreadRun(PipeController.SendForceUploadMessage);
        }

        public string WriteLog(Dictionary<string, string> log)
        {
            if (log == null) log = new Dictionary<string, string>();
            // A missing or empty track id gets a new GUID written into the caller's own
            // dictionary, so the returned value matches the one that is sent.
            if (!log.ContainsKey(TRACK_ID_KEY) || string.IsNullOrEmpty(log[TRACK_ID_KEY]))
            {
                log[TRACK_ID_KEY] = Guid.NewGuid().ToString();
            }
            // The dictionary is read later on the worker thread, after this method has already
            // returned the id.
            safetyManagedThreadRun(() => {
                sendLogWithDefaultValues(log);
            });
            return log[TRACK_ID_KEY];
        }

        public string WriteLog(string trackId, string key, string value)
        {
            // An empty key logs nothing and returns null; a null or empty trackId is replaced with
            // a new GUID by the other overload.
            if(string.IsNullOrEmpty(key)) return null;
            var log = new Dictionary<string, string>();
            log[key] = value;
            log[TRACK_ID_KEY] = trackId;
            return WriteLog(log);
        }

        internal void sendLogWithDefaultValues(Dictionary<string, string> log)
        {
            LogModel model = new LogModel(log);
            model.SetCommonValuesByDefault();
            PipeController.SendLog(model);
        }

        private void initExe()
        {
            PipeController.CheckAndRun();
        }

        /// <summary>
        /// Exceptions from the action and from starting the thread both end in tryToSendErrorLog,
        /// which swallows its own failures, so nothing reaches the caller.
        /// </summary>
        private void safetyManagedThreadRun(Action act)
        {
            try
            {
                new Thread(()=>{
                    try
                    {
                        act();
                    }
                    catch(Exception e)
                    {
                        tryToSendErrorLog(e);
                    }
                }).Start();
            }
            catch(Exception e)
            {
                tryToSendErrorLog(e);
            }
        }

        private void tryToSendErrorLog(Exception e)
        {
            try
            {
                var model = LogModel.CreateErrorLog();
                model["error.exceptionClass"] = e.GetType().ToString();
                model["error.category"] = "Logging DLL Error";
                model["error.code"] = e.Message;
                model["error.stackTrace"] = e.StackTrace;
                PipeController.SendLog(model);
            }
            catch { }
        }
    }
}
