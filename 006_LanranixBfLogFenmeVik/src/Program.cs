using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Lanranix.BfLog.FenmeVik.Managers.Common;
using Lanranix.BfLog.FenmeVik.Models.Log;

namespace Lanranix.BfLog.FenmeVik
{
    /// <summary>
    /// The per-user collector: holds the mutexes that the client library checks, serves the pipe
    /// "&lt;user&gt;\bflogpipe" (one UTF-16 message per connection) and runs a windowless message
    /// loop until LoggerManager calls Application.Exit().
    /// </summary>
    static class Program
    {
        private static readonly Regex FinalizeMessage = new Regex(@"^FINALIZE\((.*)\);$");

        [STAThread]
        static void Main()
        {
            string user = Environment.UserName;
            using (var producer = new Mutex(false, string.Format(@"/{0}/BfLogProducer", user)))
            using (var closing = new Mutex(false, string.Format(@"/{0}/BfLogProducerClosing", user)))
            using (var instance = lockInstance(user))
            {
                // Another collector of this user is running (under Mono, named mutexes are not
                // shared between processes, so the lock file decides there).
                if (instance == null || !producer.WaitOne(0, false)) return;

                new Thread(serve) { IsBackground = true }.Start(string.Format(@"{0}\bflogpipe", user));
                // A collector that gets no entry ends after one interval, as LoggerManager rules.
                LoggerManager.UploadTimerReset();
                Application.Run();

                // Senders wait on this mutex while the collector closes.
                closing.WaitOne();
                producer.ReleaseMutex();
                closing.ReleaseMutex();
            }
        }

        private static FileStream lockInstance(string user)
        {
            var stream = new FileStream(Path.Combine(Path.GetTempPath(), "BfLogProducer_" + user + ".lock"),
                FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                stream.Lock(0, 1);
                return stream;
            }
            catch (IOException)
            {
                stream.Dispose();
                return null;
            }
        }

        private static void serve(object pipeName)
        {
            using (var server = new NamedPipeServerStream((string)pipeName, PipeDirection.In, 1))
            {
                while (true)
                {
                    server.WaitForConnection();
                    string message;
                    using (var reader = new StreamReader(server, Encoding.Unicode, true, 4096, true))
                    {
                        message = reader.ReadToEnd();
                    }
                    server.Disconnect();
                    Dispatch(message);
                }
            }
        }

        /// <summary>
        /// Hands one message of the client library to LoggerManager.
        /// </summary>
        internal static void Dispatch(string message)
        {
            var finalize = FinalizeMessage.Match(message);
            if (finalize.Success) LoggerManager.FinalizeApp(finalize.Groups[1].Value);
            else if (message == "FORCE_UPLOAD;") LoggerManager.ForceUpload();
            else if (message == "CLOSE_PIPE;") Application.Exit();
            else if (message == "PERMISSION_OFF;") LoggerManager.Clear();
            else if (message == "PERMISSION_ON;") LoggerManager.UploadTimerReset();
            else LoggerManager.AppendLog(new JsonLog(message));
        }
    }
}
