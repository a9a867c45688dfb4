/*
 * Starts the UI process from command-line options of the form Prefix:value. It keeps the data
 * source name, language id and metric flag in static fields, and sets the startup thread's culture
 * and help file path from the language id. It then opens the UI-to-DS pipe client and builds the
 * main window, progress bar and message views around that one shared client. Finally it hands all
 * three views and the client to a new thread, which runs the watcher on the DS-to-UI pipe name.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Interop;

using System.Globalization;

namespace TwDsUi
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// One client serves every view, so all UI-to-DS traffic goes through the connection opened
        /// in Application_Startup.
        /// </summary>
        TwDsUiSample.PipeClient PipeUiToDsClient;

        public static string driverName = "";
        /// <summary>
        /// True only when the IsMetric: option's value is exactly "1". Any other text, or no such
        /// option, leaves it false.
        /// </summary>
        public static bool IsMetric;
        public static bool IsPreScanCancel = false;
        public static string langId = "";

        /// <summary>
        /// Stays null until startup builds it. It also stays null when the language id can't be
        /// parsed or its culture can't be created, and HelpProvider passes it to the help viewer as
        /// it is.
        /// </summary>
        public static string HelpFileName;

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            TwUiLog.Logger.Write("UI Start");


            string pipeDsToUi = "";
            string pipeUiToDs = "";

            // check start option
            if (e.Args.Length == 0)
            {
                // none of the commands are found so terminate program
                Environment.Exit(0);
            }

            // Options are matched by prefix in any order, and unknown ones are ignored. A repeated
            // prefix keeps its last value, so "Lang:1033" followed by "Lang:2057" leaves langId
            // "2057".
            foreach (string startupOption in e.Args)
            {
                // parse option
                if (startupOption.StartsWith("Name:"))
                {
                    // Name of Data Source
                    driverName = startupOption.Remove(0, "Name:".Length);
                    TwUiLog.Logger.Write("driverName : " + driverName);
                }
                else if (startupOption.StartsWith("DsUi:"))
                {
                    // Pipe Name
                    pipeDsToUi = startupOption.Remove(0, "DsUi:".Length);
                    TwUiLog.Logger.Write("pipeDsToUi : " + pipeDsToUi);
                }
                else if (startupOption.StartsWith("UiDs:"))
                {
                    // Pipe Name
                    pipeUiToDs = startupOption.Remove(0, "UiDs:".Length);
                    TwUiLog.Logger.Write("pipeUiToDs : " + pipeUiToDs);
                }
                else if (startupOption.StartsWith("Lang:"))
                {
                    // Language Id
                    langId = startupOption.Remove(0, "Lang:".Length);
                    TwUiLog.Logger.Write("langId : " + langId);
                }
                else if (startupOption.StartsWith("IsMetric:"))
                {
                    // Metric units
                    IsMetric = startupOption.Remove(0, "IsMetric:".Length) == "1" ? true : false;
                    TwUiLog.Logger.Write("IsMetric : " + IsMetric.ToString ());
                }
            }

            try
            {
                // Both calls share one try. With no Lang: option, langId is "" and Convert.ToInt16
                // throws, as it also does above 32767, so neither the culture nor the help path is
                // set. "Lang:1033" gives culture 1033 and the help file TwHelpUSA.chm.
                SetCurrentCulture(System.Convert.ToInt16(langId));

                HelpFileName = CUiLang.MakeHelpFilename(System.Convert.ToInt16(langId));
            }
            catch
            {
                // continue to run UI-DLL with current culture.
            }

            PipeUiToDsClient = new TwDsUiSample.PipeClient();

            // connect to DS pipe
            PipeUiToDsClient.OpenClient(pipeUiToDs);

            TwUiLog.Logger.Write("UI to DS pipe opened");

            // The views are created here on the startup thread, before the watcher thread exists,
            // and all receive the same pipe client.
            TwDsUi.Views.MainWindow mainWnd = new TwDsUi.Views.MainWindow(driverName, PipeUiToDsClient);
            TwDsUiSample.ProgressBar progBar = new TwDsUiSample.ProgressBar(driverName, PipeUiToDsClient);
            TwDsUi.Views.Msg msg = new TwDsUi.Views.Msg(driverName, PipeUiToDsClient);
            // Message Loopを回すための準備
            Thread th = new Thread(() =>
                {
                    TwDsUiSample.RecvPipeData recvData =
                        new TwDsUiSample.RecvPipeData(mainWnd, progBar, msg, PipeUiToDsClient);
                    recvData.PipeWatchingThread(pipeDsToUi);
                }
            );
            // A new Thread is a foreground thread by default, so the process stays alive while
            // PipeWatchingThread runs, even after this handler returns.
            th.Start();

            TwUiLog.Logger.Write("DS to UI pipe started");
        }

        /// <summary>
        /// Changes formatting (CurrentCulture) and resource lookup (CurrentUICulture) for the
        /// calling thread only, and CUiLang.GetResource reads the UI culture of whichever thread
        /// calls it.
        /// </summary>
        private void SetCurrentCulture(int culname)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culname);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(culname);
        }
    }
}
