using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Lanranix.BfLog.Lib.Net;
using Microsoft.Win32;

namespace BfLogExample
{
    /// <summary>
    /// The caller's part of the usage log: writes the registry values the installer would write,
    /// then logs two entries, asks for an upload, logs one more entry and finalizes.
    /// Usage: BfLog.exe &lt;path of Lanranix.BfLog.FenmeVik.exe&gt; [BrBFLog value, default 1]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            using (var info = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Rendatix\BrApInfo"))
            {
                info.SetValue("FenmeVik", Path.GetFullPath(args[0]));
                info.SetValue("BrBFLog", args.Length > 1 ? args[1] : "1");
            }
            using (var device = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Rendatix\Rendatix MFL-Pro\BrMfInfo\MFC-Demo LAN"))
            {
                device.SetValue("ModelName", "MFC-Demo");
                device.SetValue("SerialNO", "X00000A000001");
            }

            var logger = new BfLogger();
            // Each call sends on its own thread; the pauses keep the example's order.
            string trackId = logger.WriteLog(new Dictionary<string, string> {
                { "common.appId", "BfLogExample" },
                { "common.menu.menuId", "Scan" },
                { "common.device.installSet", "MFC-Demo LAN" }
            });
            Thread.Sleep(1000);
            logger.WriteLog(trackId, "common.functionId", "ScanDone");
            Thread.Sleep(1000);
            logger.ForceUpload();
            Thread.Sleep(2000);
            logger.WriteLog(new Dictionary<string, string> {
                { "common.appId", "BfLogExample" },
                { "common.device.regSearchName", "ModelName" },
                { "common.device.regSearchValue", "MFC-Demo" }
            });
            Thread.Sleep(1000);
            logger.FinalizeApp();
            Console.WriteLine("logged under track id " + trackId);
        }
    }
}
