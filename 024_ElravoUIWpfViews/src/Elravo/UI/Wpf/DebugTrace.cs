/*
 * Discards MvvmCross trace output: each overload of the trace interface ignores its level, tag,
 * message and arguments and writes nothing.
 */
using MvvmCross.Platform.Platform;
using System;
namespace Elravo.UI.Wpf
{
    /// <summary>
    /// Debug trace output define class.
    /// </summary>
    public class DebugTrace : IMvxTrace
    {
        /// <summary>
        /// The message delegate is never invoked, so whatever work it would do to build the text is
        /// skipped.
        /// </summary>
        public void Trace(MvxTraceLevel level, string tag, Func<string> message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message)
        {
        }

        public void Trace(MvxTraceLevel level, string tag, string message, params object[] args)
        {
            try
            {
            }
            catch (FormatException)
            {
                this.Trace(MvxTraceLevel.Error, tag, "Exception during trace of {0} {1}", new object[] { level, message });
            }
        }
    }
}
