// Example: the missing caller's part for the UpdateCheck library (011 + 010 extensions).
// Run stubs/UpdateServer first; App.config (UpdateCheck.exe.config) points the library at it.
using FirmwareUpdateCheckLib;
using Norvirex.AppDevKit.UpdateCheck;
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UpdateCheckExample
{
    public static class Program
    {
        /// <summary>
        /// Printed by the default case, which also receives a known command given too few
        /// arguments.
        /// </summary>
        const string Usage = @"usage:
  UpdateCheck.exe app <modelID> <appID> <version> [downloadDir]   application update file check (+ download)
  UpdateCheck.exe tool <model> <firmID>=<version>...             update-tool check of one device's firmware
  UpdateCheck.exe firm <model> <firmID>=<version>...             per-firmware check (ODM models: NTF_<model>)
  UpdateCheck.exe device <printerQueue|scannerSection> [scanner] [odm] [test] [run]
                                 030: device firmware + server check; run: download and run the update tool
  UpdateCheck.exe writereg <driverName> <modelName> <scModelID> <iniFileName>
                                 036 WriteReg as the installer (032) calls it
  UpdateCheck.exe addport <portName> <ipAddress>
                                 registers a Standard TCP/IP printer port as Windows does when the port is added";

        public static int Main(string[] args)
        {
            try
            {
                // Run is awaited synchronously. An exception from any subcommand is printed and
                // gives exit code 1, while Run itself returns 0 on success, 1 when no driver is
                // found and 2 for usage.
                return Run(args).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e);
                return 1;
            }
        }

        static async Task<int> Run(string[] args)
        {
            var checker = new UpdateChecker(null);
            switch (args.FirstOrDefault())
            {
                // Each when guard sends a short command to default. For example, "app M A" has
                // three arguments, so it prints the usage and returns exit code 2.
                case "app" when args.Length >= 4:
                    // The language is the current culture's LCID as four lowercase hex digits, so
                    // 1033 becomes "0409".
                    var app = new ApplicationsInformation(args[1], "NotUsed", System.Globalization.CultureInfo.CurrentCulture.LCID.ToString("x4"), new ApplicationVersion(args[2], args[3]));
                    var appResult = await checker.CheckUpdatesForUpdateFileAsnyc(app, InspectMode.ForceCheck);
                    // Only the first result is read.
                    var info = appResult.UpdateCheckResults[0].Value;
                    Print(args[2], args[3], info);
                    if (info.Result == UpdateCheckResultType.UpdateExists && args.Length >= 5)
                    {
                        var file = Path.Combine(args[4], Path.GetFileName(new Uri(info.URL).LocalPath));
                        File.WriteAllBytes(file, await checker.DownloadFileAsyncByByteArray(info.URL, null));
                        Console.WriteLine("downloaded " + file + " (" + new FileInfo(file).Length + " bytes)");
                    }
                    return 0;
                case "tool" when args.Length >= 3:
                    // One device's firmware is checked, and the results from every firmware entry
                    // of the answer are printed.
                    var toolResult = await checker.CheckUpdatesForUpdateToolAsnyc(new[] { Firmware(args) }, null, InspectMode.ForceCheck);
                    foreach (var r in toolResult.FirmwareUpdateResultList.SelectMany(f => f.UpdateCheckResults)) Print(r.Key.FirmID, r.Key.Version, r.Value);
                    return 0;
                case "firm" when args.Length >= 3:
                    var firmResult = await checker.CheckUpdatesForFirmwareAsnyc(Firmware(args), mode: InspectMode.ForceCheck);
                    foreach (var r in firmResult.UpdateCheckResults) Print(r.Key.FirmID, r.Key.Version, r.Value);
                    return 0;
                case "device" when args.Length >= 2:
                    IFirmwareUpdateCheck firmUpdateCheck = new FirmwareUpdateCheck();
                    // Flags are found by exact match anywhere in args, so their order does not
                    // matter, as in "device Q1 run scanner".
                    var checkResult = await firmUpdateCheck.CheckFirmUpdateAsync(args[1], null, args.Contains("odm"), args.Contains("scanner"), args.Contains("test"));
                    if (checkResult == null)
                    {
                        Console.WriteLine("no driver found for " + args[1]);
                        return 1;
                    }
                    Console.WriteLine(checkResult.FirmBaseInfo);
                    foreach (var f in checkResult.FirmUpdatedInfoList) Console.WriteLine((f.IsExistUpdate ? "  update exists: " : "  no update: ") + f);
                    // Only the first firmware with an update is passed to the tool, and only when
                    // run is given.
                    var first = checkResult.FirmUpdatedInfoList.FirstOrDefault(f => f.IsExistUpdate);
                    if (first != null && args.Contains("run"))
                    {
                        var toolResult2 = await firmUpdateCheck.DownloadAndRunFirmUpdateToolAsync(checkResult.FirmBaseInfo, first, null, d => { }, args.Contains("odm"));
                        Console.WriteLine("update tool exit code: " + toolResult2);
                    }
                    return 0;
                case "writereg" when args.Length >= 5:
                    WriteReg(args[1], args[2], args[3], args[4]);
                    Console.WriteLine("written");
                    return 0;
                case "addport" when args.Length >= 3:
                    // CreateSubKey opens the port's key or creates it. Without write access to
                    // HKLM it throws, and Main reports exit code 1.
                    using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"System\CurrentControlSet\control\Print\Monitors\Standard TCP/IP Port\Ports\" + args[1]))
                    {
                        key.SetValue("IPAddress", args[2]);
                    }
                    Console.WriteLine("port " + args[1] + " -> " + args[2]);
                    return 0;
                default:
                    Console.WriteLine(Usage);
                    return 2;
            }
        }

        /// <summary>
        /// What the installer (032 SoftwareUpdateNotificationSettings.WriteReg) does: load 036 by
        /// reflection from SupportModules\SoftwareUpdateNotification and call WriteReg(Param).
        /// </summary>
        static void WriteReg(string driverName, string modelName, string scModelID, string iniFileName)
        {
            // The assembly is loaded from SupportModules\SoftwareUpdateNotification under this
            // executable's folder, and the INI path handed to it points into the same folder.
            string notifyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportModules", "SoftwareUpdateNotification");
            var dll = Assembly.LoadFrom(Path.Combine(notifyPath, "SetupSoftwareUpdateNotificationReg.dll"));
            var classType = dll.GetType("SetupSoftwareUpdateNotificationReg.SoftwareUpdateNotification");
            // dynamic binds the property names at run time. WriteReg is invoked with a null
            // target, so it has to be static.
            dynamic param = Activator.CreateInstance(classType.GetNestedType("Param"));
            param.DriverName = driverName;
            param.ModelName = modelName;
            param.ScModelID = scModelID;
            param.IniFilePath = Path.Combine(notifyPath, iniFileName);
            classType.GetMethod("WriteReg").Invoke(null, new object[] { param });
        }

        /// <summary>
        /// args[1] is the model, and each later argument is split on '=', so "MAIN=1.02" gives
        /// firmware MAIN with version 1.02. In "A=1=2" the part after the second '=' is dropped.
        /// </summary>
        static FirmwareInformation Firmware(string[] args)
            => new FirmwareInformation(args[1], null, null, null, args.Skip(2).Select(a => a.Split('=')).Select(a => new FirmwareVersion(a[0], a[1])));

        /// <summary>
        /// Any result other than UpdateExists is printed as no update.
        /// </summary>
        static void Print(string id, string version, UpdateInformation info)
            => Console.WriteLine(info.Result == UpdateCheckResultType.UpdateExists
                ? $"{id} {version}: update exists -> {info.NewVersion} {info.URL}"
                : $"{id} {version}: no update");
    }
}
