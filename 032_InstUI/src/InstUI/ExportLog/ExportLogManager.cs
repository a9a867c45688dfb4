/*
 * Process-wide append-only log. One lock guards both path setup and each append, so lines written
 * from different threads are not interleaved. If InitializeExportLogManager has not been called,
 * the path is resolved on the first write.
 */
using System;
using System.IO;

namespace InstUI.ExportLog
{
    /// <summary>
    /// The installer's debug log: %ProgramData%\Rendatix\EvvaVel\InstUI.log, one time-stamped line
    /// a call. Logging never stops setup: every error is swallowed.
    /// </summary>
    public static class ExportLogManager
    {
        private static readonly object lockObject = new object();
        /// <summary>
        /// Null until initialization succeeds; while it stays null, every WriteLog call retries
        /// initialization.
        /// </summary>
        private static string logFilePath;

        public static void InitializeExportLogManager()
        {
            lock (lockObject)
            {
                try
                {
                    string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Rendatix", "EvvaVel");
                    Directory.CreateDirectory(folder);
                    logFilePath = Path.Combine(folder, "InstUI.log");
                }
                catch (Exception)
                {
                    // After a failure the path stays null; a later append with a null path throws
                    // inside WriteLog and is swallowed, so no line is written.
                    logFilePath = null;
                }
            }
        }

        public static void WriteLog(string message)
        {
            if (logFilePath == null)
            {
                InitializeExportLogManager();
            }
            lock (lockObject)
            {
                try
                {
                    // Each line is the local time with milliseconds, a space, the message and a
                    // newline. The file is opened and closed on every call.
                    File.AppendAllText(logFilePath, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff ") + message + Environment.NewLine);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
