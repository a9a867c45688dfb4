/*
 * Delivers messages to a separate manager process over a per-user named pipe, and starts that
 * process first when it is not running. Every public Send method calls CheckAndRun and then
 * sendPipeMessage, so each message may first wait for a closing manager and then start one. Named
 * mutexes built from the user name coordinate all processes of the same user: one marks the
 * manager as running, one marks it as closing, and one lets only a single client write to the pipe
 * at a time. Each message uses its own connection and is written as UTF-16 text.
 */
using System;
using Lanranix.BfLog.Lib.Net.Model;
using System.IO.Pipes;
using System.IO;
using Lanranix.BfLog.Lib.Net.Constants;
using System.Threading;
using Microsoft.Win32;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Lanranix.BfLog.Lib.Net.Controller
{
    internal static class PipeController
    {
        private static readonly string CloseMessage = "CLOSE_PIPE;";
        private static readonly string ForceUploadMessage = "FORCE_UPLOAD;";
        private static string pipeServerName;
        private static string managerPath;

        internal static void CheckAndRun()
        {
            // Blocks until a closing manager releases its mutex, so a manager on its way out is
            // not counted as running.
            waitForLoggingClosing();
            if(!isRunning())
            {
                Process.Start(getManagerPath());
            }
        }

        internal static void SendLog(LogModel log)
        {
            CheckAndRun();
            sendLogMessage(log.ToJSON());
        }

        internal static void SendFinalizeApp(string pid)
        {
            CheckAndRun();
            // For process id 1234 the message reads FINALIZE(1234);.
            sendPipeMessage(string.Format("FINALIZE({0});",pid));
        }

        internal static void SendClosePipeMessage()
        {
            CheckAndRun();
            sendPipeMessage(CloseMessage);
        }

        internal static void SendForceUploadMessage()
        {
            CheckAndRun();
            sendPipeMessage(ForceUploadMessage);
        }

        internal static void SendPermissionChangeMessage(bool isPermitted)
        {
            CheckAndRun();
            // Produces either PERMISSION_ON; or PERMISSION_OFF;.
            string permissionStr = isPermitted ? "ON" : "OFF";
            string message = string.Format("PERMISSION_{0};", permissionStr);
            sendPipeMessage(message);
        }

        private static string getManagerPath()
        {
            if(string.IsNullOrEmpty(managerPath))
            {
                // Cached once it is non-empty; a failed lookup returns an empty string and is
                // retried on the next call.
                managerPath = WindowsAttributeController.GetHKLMValue(@"Software\Rendatix\BrApInfo", "FenmeVik");
            }
            return managerPath;
        }

        private static bool isRunning()
        {
            string mutexName = string.Format(@"/{0}/BfLogProducer", Environment.UserName);
            using (Mutex running = new Mutex(false, mutexName))
            {
                // Failing to take the mutex at once means another holder owns it, which counts as
                // the manager running; if the mutex is taken, it is released right away and the
                // answer is false.
                if(!running.WaitOne(0,false))
                {
                    return true;
                }
                running.ReleaseMutex();
                return false;
            }
        }

        private static void sendLogMessage(string json)
        {
            sendPipeMessage(json);
        }

        private static void sendPipeMessage(string message)
        {
            string mutexName = string.Format(@"/{0}/BfLogPipeConnectiong", Environment.UserName);
            using (Mutex running = new Mutex(false, mutexName))
            {
                using (NamedPipeClientStream namedPipeClientStream = new NamedPipeClientStream(".", getPipeName(), PipeDirection.Out, PipeOptions.None, System.Security.Principal.TokenImpersonationLevel.Impersonation))
                {
                    using (StreamWriter writer = new StreamWriter(namedPipeClientStream, System.Text.Encoding.Unicode))
                    {
                        // If the connection mutex is not obtained within five seconds, the message
                        // is dropped without an error.
                        if (running.WaitOne(5000, false))
                        {
                            // Connect throws TimeoutException after five seconds; the mutex is
                            // released on that path too.
                            try
                            {
                                namedPipeClientStream.Connect(5000);
                                writer.Write(message);
                                writer.Flush();
                                try
                                {
                                    // Waits until the server has read every byte before the pipe
                                    // is disposed and the mutex passes to the next writer.
                                    namedPipeClientStream.WaitForPipeDrain();
                                }
                                catch (PlatformNotSupportedException)
                                {
                                    // Mono cannot wait for the drain; the collector reads each
                                    // connection to its end before it takes the next one.
                                }
                            }
                            finally
                            {
                                running.ReleaseMutex();
                            }
                        }
                    }
                }
            }
        }

        private static string getPipeName()
        {
            if(string.IsNullOrEmpty(pipeServerName))
            {
                // Relative name on the local machine: a user name U gives U\bflogpipe.
                pipeServerName = string.Format(@"{0}\bflogpipe", Environment.UserName);
            }
            return pipeServerName;
        }

        private static void waitForLoggingClosing()
        {
            string mutexName = string.Format(@"/{0}/BfLogProducerClosing", Environment.UserName);
            using (Mutex running = new Mutex(false, mutexName))
            {
                // Waits with no timeout for the closing mutex and hands it straight back; the
                // mutex serves only as a gate.
                running.WaitOne();
                running.ReleaseMutex();
                running.Close();
            }
        }
    }
}
