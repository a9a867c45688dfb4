/*
 * Removes a model's drivers through external tools. A helper executable in a subfolder beside the
 * assembly uninstalls the plug-and-play driver, and a native DLL call uninstalls the network
 * scanner driver.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace FendaTix
{
    public class RemoveDriver
    {
        public static bool RemovePnPDriver(string modelIFKey)
        {
            bool result = false;

            // For a key ABC the arguments read -u "ABC"; the quotes keep a key with spaces as one
            // argument.
            string args = "-u \"" + modelIFKey + "\"";
            string brRemPnpPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), InConstants.BRREMPNP_EXE);
            Process p = null;

            try
            {
                p = Process.Start(brRemPnpPath, args);
                p.WaitForExit();

                // Once WaitForExit returns the process has exited, so the result is true whenever
                // the tool ran; its exit code is not checked.
                if (p.HasExited == true)
                {
                    result = true;
                }
            }
            finally
            {
                if (p != null)
                {
                    p.Close();
                }
            }

            return result;
        }
        
        
        [DllImport(@"NetScanInstDll\BrNsInst.dll", EntryPoint = "UninstallNetworkScanner", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public extern static int UninstallNetworkScanner(string netScnHardwareId);

        /// <summary>
        /// Any non-negative return from the native call counts as success.
        /// </summary>
        public static bool RemoveNetScanDriver(string netScnHardwareID)
        {
            //Rendatixネットワークスキャナの削除
            if (UninstallNetworkScanner(netScnHardwareID) >= 0)
            {
               return true;
            }
            return false;
        }

        private static class InConstants
        {
            public static readonly string BRREMPNP_EXE = @"BrRemPnP\BrRemPnP.exe";
        }
    }
}
