/*
 * Routes USB diagnostic messages to one optional process-wide callback; with no sink set, Write
 * does nothing and IsEnabled reports false.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.Platform.Win32
{
    internal static class UsbDiagnosticsLog
    {
        /// <summary>
        /// Passing null turns logging off.
        /// </summary>
        public static void SetSink(Action<string> sink)
        {
            UsbDiagnosticsLog.s_sink = sink;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsEnabled()
        {
            return UsbDiagnosticsLog.s_sink != null;
        }

        public static void Write(string message)
        {
            // The field is read once into a local, so a concurrent SetSink(null) cannot null the
            // delegate between the check and the call.
            Action<string> action = UsbDiagnosticsLog.s_sink;
            if (action == null)
            {
                return;
            }
            // Exceptions thrown by the sink are swallowed, so logging never fails the caller.
            try
            {
                action(message);
            }
            catch (Exception)
            {
            }
        }

        private static Action<string> s_sink;
    }
}
