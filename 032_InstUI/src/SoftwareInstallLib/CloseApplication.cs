using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using InstUI.ExportLog;
using SetupCommonLib;
using UiInfoLib;
using System.ServiceProcess;

namespace SoftwareInstallLib
{
    /// <summary>
    /// Class which provides functions to close running applications
    /// </summary>
    public class CloseApplication
    {
        /// <summary>
        /// Class which provides windows message information
        /// </summary>
        private static class WindowsMessage
        {
            /// <summary>window message "WM_CLOSE"</summary>
            public const uint WM_CLOSE = 0x0010;
        }

        /// <summary>
        /// Sends the close windows message.
        /// </summary>
        /// <param name="hWnd">The handle of the window.</param>
        /// <param name="Msg">The message id.</param>
        /// <param name="wParam">The message WPARAM parameter.</param>
        /// <param name="lParam">The message LPARAM parameter.</param>
        /// <returns>True/False</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The Win32API to get the close window handle.
        /// </summary>
        /// <param name="lpClassName">class Name</param>
        /// <param name="lpWindowName">window Name</param>
        /// <returns>close window handle</returns>
        [DllImport("user32.dll", SetLastError = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Posts the message.
        /// </summary>
        /// <param name="hwnd">The handle of the window.</param>
        /// <param name="msg">The message id.</param>
        /// <param name="wParam">The message WPARAM parameter.</param>
        /// <param name="lParam">The message LPARAM parameter.</param>
        /// <returns>True/False</returns>
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        static extern int _PostMessage(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Closes the controlCente4 software.
        /// </summary>
        public static void CloseControlCente4()
        {
            // Looks up the window by class name first, and falls back to the window title when the
            // class is not found.
            IntPtr windowHandle = FindWindow("ControlCenter4_ComWnd", null);
            if (windowHandle == IntPtr.Zero)
            {
                windowHandle = FindWindow(null, "ControlCenter4");
            }

            if (windowHandle != IntPtr.Zero)
            {
                // SendMessage blocks until the window handles WM_CLOSE. The 500 ms sleep then
                // gives the process time to exit.
                SendMessage(windowHandle, WindowsMessage.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Closes the Stautur Monitor software.
        /// </summary>
        public static void CloseStaturMonitor()
        {
            // Every BrStMonW.exe under the Program Files\Browny02 tree is started with /KILL, one
            // at a time.
            string stMonPathName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Browny02");
            if (Directory.Exists(stMonPathName) == true)
            {
                string[] files = Directory.GetFiles(stMonPathName, "BrStMonW.exe", SearchOption.AllDirectories);
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        Process p = null;
                        try
                        {
                            Debug.WriteLine("Closes the Stautur Monitor software.");
                            string args = "/KILL";
                            // An exception from Process.Start is not caught here and propagates to
                            // the caller after the finally block runs.
                            p = Process.Start(file, args);
                            // Waits up to 30 s. On timeout the loop simply continues, and the
                            // started process is not killed.
                            p.WaitForExit(30 * 1000);
                        }
                        finally
                        {
                            if (p != null)
                            {
                                // Close only releases the Process handle. It does not stop the
                                // process.
                                p.Close();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Closes the BrStMon service
        /// </summary>
        public static void CloseStatusMonitorService()
        {
            try
            {
                string stMonPathName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Browny02");
                if (!Directory.Exists(stMonPathName))
                    return;
                // The service is stopped only when BrYNSvc.exe exists somewhere under the Browny02
                // tree.
                if (!Directory.GetFiles(stMonPathName, "BrYNSvc.exe", SearchOption.AllDirectories).Any())
                    return;

                Debug.WriteLine("Stops the BrStMon service.");

                using (ServiceController controller = new ServiceController("BrYNSvc"))
                {
                    // Stop issues the request and returns without waiting for the Stopped state. A
                    // missing or already stopped service throws, and that is logged below.
                    controller.Stop();
                }
            }
            catch (Exception ex)
            {
                // Every failure is swallowed after logging, so callers cannot tell whether the
                // service stopped.
                ExportLogManager.WriteLog($"CloseStatusMonitorService failed.\r\n{ex.Message}");
            }
        }

        /// <summary>
        /// Closes the Stautur Monitor DS software.
        /// </summary>
        public static void CloseStaturMonitorDS()
        {
            string stMonPathName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"BrownyScn");
            if (Directory.Exists(stMonPathName) == true)
            {
                string[] files = Directory.GetFiles(stMonPathName, "BrStMonScn.exe", SearchOption.AllDirectories);
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        Process p = null;
                        try
                        {
                            Debug.WriteLine("Closes the Stautur Monitor DS software.");
                            string args = "/KILL";
                            p = Process.Start(file, args);
                            p.WaitForExit(30 * 1000);
                        }
                        finally
                        {
                            if (p != null)
                            {
                                p.Close();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Closes the help software.
        /// </summary>
        /// <param name="uiParam">Ui selected parameter</param>
        public static void CloseRendatixHelp(UiSelectedParameter uiParam)
        {
            ConfigFileInfo configInfo = new ConfigFileInfo();
            configInfo.AddUiSelectedParameterInfo(uiParam);

            // The company comes from the config merged with the UI selection. It picks both the
            // registry key and the window title used by the launcher.
            string company = configInfo["Series", "Company"];
            InstalledInformationRegistry instReg = new InstalledInformationRegistry();
            // The path is read from InstalledInformation\<company>\RendatixHelp, value "Path". If
            // it is absent, null is returned and File.Exists(null) is false, so nothing runs.
            string rendatixHelpPath = instReg.GetFeatureInstalledPath(company, "RendatixHelp");
            if (File.Exists(rendatixHelpPath) == true)
            {
                Debug.WriteLine("Closes the help software.");
                string args = "/KILL";
                Process p = null;
                try
                {
                    p = Process.Start(rendatixHelpPath, args);
                    p.WaitForExit(30 * 1000);
                }
                finally
                {
                    if (p != null)
                    {
                        p.Close();
                    }
                }
            }
        }
        /// <summary>
        /// Closes the launcher software.
        /// </summary>
        /// <param name="uiParam">Ui selected parameter</param>
        public static void CloseBrLauncer(UiSelectedParameter uiParam)
        {
            ConfigFileInfo configInfo = new ConfigFileInfo();
            configInfo.AddUiSelectedParameterInfo(uiParam);

            string company = configInfo["Series", "Company"];
            IntPtr windowHandle = FindWindow("QualeNia_Dialog", null);
            if (windowHandle == IntPtr.Zero)
            {
                // The title fallback is "<company> Utilities", for example "X Utilities" for
                // company "X".
                windowHandle = FindWindow(null, company +" Utilities");
            }

            if (windowHandle != IntPtr.Zero)
            {
                Debug.WriteLine("Closes the brLauncer software.");
                SendMessage(windowHandle, WindowsMessage.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Close the "Software Update Notification Service" software.
        /// </summary>
        public static void CloseSoftwareUpdateNotification()
        {
            // Only the window title is matched. Any class name is accepted.
            IntPtr handle = FindWindow(null, "_SoftwareUpdateNotificationService_Window");
            if (handle != IntPtr.Zero)
            {
                // PostMessage returns without waiting for the window to act, so the service may
                // still be running when this method returns.
                _PostMessage(handle, 0x0500, (IntPtr)0x1, (IntPtr)0);
            }
        }
    }
}
