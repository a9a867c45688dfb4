/*
 * Appends timestamped lines to one text file in the user's local application data, through a
 * single process-wide instance. Every WriteAsync overload ends in the five-argument one. That
 * method drops lines by level, builds the text, and appends it while holding a one-slot semaphore,
 * so lines from concurrent writers do not interleave. I/O and access errors during the write are
 * swallowed, so logging failures never reach the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Common.Log
{
    /// <summary>
    /// Application log: one line per call, appended to a text file. Levels: 1 information, 2 verbose,
    /// 8 high-level error; lines above the configured level are dropped.
    /// </summary>
    public class LogOutput
    {
        /// <summary>
        /// Written by name in brackets, for example "[MethodIn]".
        /// </summary>
        public enum Event
        {
            MethodIn,
            TraceView,
            TraceIn,
            TraceOut,
            TRACE,
            FATAL_ERROR,
            Finish,
            Webapi,
            Exception,
            Leave,
            Trace,
            Error,
            Warning,
            Debug,
            Info,
        }

        /// <summary>
        /// Created when the type loads. Every static entry point uses it, so LogFilePath and
        /// MaxLevel set on it apply to all callers.
        /// </summary>
        private static readonly LogOutput _instance = new LogOutput();
        /// <summary>
        /// A SemaphoreSlim is used because a lock cannot be held across the awaits in the write.
        /// </summary>
        private readonly SemaphoreSlim _fileLock = new SemaphoreSlim(1, 1);

        private LogOutput()
        {
            // For example, LocalApplicationData, then the assembly's name, then
            // Log\Application.log.
            LogFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                typeof(LogOutput).Assembly.GetName().Name, "Log", "Application.log");
        }

        /// <summary>File the lines are appended to.</summary>
        public string LogFilePath { get; set; }

        /// <summary>Highest level written (1 information, 2 verbose); 8 (error) is always written.</summary>
        public uint MaxLevel { get; set; } = 2;

        public static LogOutput GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Returns its params array, so callers can pass several values as one object[] argument.
        /// </summary>
        public static object[] ObjectContainer(params object[] objects)
        {
            return objects;
        }

        public static Task LogWriteAsync(Event ev, string message, uint level)
        {
            return GetInstance().WriteAsync(ev, message, level);
        }

        public Task WriteAsync(Event ev)
        {
            // Level 1, which the default MaxLevel of 2 lets through.
            return WriteAsync(ev, string.Empty, 1u, null, null);
        }

        public Task WriteAsync(Event ev, string message)
        {
            return WriteAsync(ev, message, 1u, null, null);
        }

        public Task WriteAsync(Event ev, string message, uint level)
        {
            return WriteAsync(ev, message, level, null, null);
        }

        /// <summary>
        /// Objects are logged at level 1. A call with a single uint after the message binds to the
        /// level overload instead.
        /// </summary>
        public Task WriteAsync(Event ev, string message, params object[] objects)
        {
            return WriteAsync(ev, message, 1u, null, objects);
        }

        public async Task WriteAsync(Event ev, string message, uint level, object target, object[] objects)
        {
            // With MaxLevel 2, levels 1 and 2 are written, 3 to 7 are dropped, 8 is always
            // written, and 9 is dropped.
            if (level > MaxLevel && level != 8u)
            {
                return;
            }
            var line = new StringBuilder();
            // Local time with milliseconds, then the event name and the message.
            line.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(" [").Append(ev).Append("] ").Append(message);
            if (target != null)
            {
                line.Append(" | ").Append(target);
            }
            if (objects != null && objects.Length > 0)
            {
                // Null entries print as "null", so the count of values stays visible.
                line.Append(" | ").Append(string.Join(", ", objects.Select(o => o?.ToString() ?? "null")));
            }
            // The line is built before waiting, so the semaphore is held only for file I/O.
            await _fileLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // Creates a missing log folder; it does nothing when the folder exists.
                Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
                using (var writer = new StreamWriter(LogFilePath, true, Encoding.UTF8))
                {
                    await writer.WriteLineAsync(line.ToString()).ConfigureAwait(false);
                }
            }
            catch (IOException)
            {
                // A log line that cannot be written is dropped; logging never stops the caller.
            }
            catch (UnauthorizedAccessException)
            {
            }
            finally
            {
                // Released in finally, so a failed or throwing write does not block later lines.
                _fileLock.Release();
            }
        }
    }
}
