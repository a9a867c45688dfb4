/*
 * Writes timestamped lines to a log file on the desktop, but only if a setup marker file exists
 * there when the class is first used. The static constructor makes that check once and opens the
 * stream. Write and Dispose share the stream under one mutex, and after Dispose every Write does
 * nothing.
 */
using System;

namespace TwUiLog
{
    public static class Logger
    {
        private static readonly string setupFilePath_;
        private static readonly string folderPath_;
        private static readonly string fileName_;

        private static System.Threading.Mutex mx;
        private static System.IO.StreamWriter stream_;

        static Logger()
        {
            setupFilePath_ = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\BrSetupLog.txt";
            folderPath_ = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\BrOutLog";
            fileName_ = @"\TwDsUi.kmy";

            mx = new System.Threading.Mutex();
            if (System.IO.File.Exists(setupFilePath_))
            {
                if (false == System.IO.Directory.Exists(folderPath_))
                {
                    System.IO.Directory.CreateDirectory(folderPath_);
                }
                // Opens in append mode, so lines build up across runs; AutoFlush sends each
                // WriteLine to disk.
                stream_ = new System.IO.StreamWriter(folderPath_ + fileName_, true);
                stream_.AutoFlush = true;
            }
        }

        public static void Write(string content)
        {
            try
            {
                mx.WaitOne();
                // This return still runs the finally block, so the mutex is released.
                if (null == stream_)
                    return;

                // The managed thread id is padded to three digits (7 becomes 007).
                int tid = System.Threading.Thread.CurrentThread.ManagedThreadId;
                stream_.WriteLine(DateTime.Now.ToString("(yyyy/MM/dd HH:mm:ss:fff)") + " ID:" + tid.ToString("d3") + "  " + content);

            }
            finally { mx.ReleaseMutex(); }
        }

        public static void Dispose()
        {
            try
            {
                mx.WaitOne();
                if (null == stream_)
                    return;

                stream_.Dispose();
                stream_ = null;
            }
            finally { mx.ReleaseMutex(); }
        }
    }
}
