// Example: the missing caller's part for the UpdateCheck library (011 + 010 extensions).
// Run stubs/UpdateServer first; App.config (UpdateCheck.exe.config) points the library at it.
using Norvirex.AppDevKit.UpdateCheck;
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace UpdateCheckExample
{
    public static class Program
    {
        const string Usage = @"usage:
  UpdateCheck.exe app <modelID> <appID> <version> [downloadDir]   application update file check (+ download)
  UpdateCheck.exe tool <model> <firmID>=<version>...             update-tool check of one device's firmware
  UpdateCheck.exe firm <model> <firmID>=<version>...             per-firmware check (ODM models: NTF_<model>)";

        public static int Main(string[] args)
        {
            try
            {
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
                case "app" when args.Length >= 4:
                    var app = new ApplicationsInformation(args[1], "NotUsed", System.Globalization.CultureInfo.CurrentCulture.LCID.ToString("x4"), new ApplicationVersion(args[2], args[3]));
                    var appResult = await checker.CheckUpdatesForUpdateFileAsnyc(app, InspectMode.ForceCheck);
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
                    var toolResult = await checker.CheckUpdatesForUpdateToolAsnyc(new[] { Firmware(args) }, null, InspectMode.ForceCheck);
                    foreach (var r in toolResult.FirmwareUpdateResultList.SelectMany(f => f.UpdateCheckResults)) Print(r.Key.FirmID, r.Key.Version, r.Value);
                    return 0;
                case "firm" when args.Length >= 3:
                    var firmResult = await checker.CheckUpdatesForFirmwareAsnyc(Firmware(args), mode: InspectMode.ForceCheck);
                    foreach (var r in firmResult.UpdateCheckResults) Print(r.Key.FirmID, r.Key.Version, r.Value);
                    return 0;
                default:
                    Console.WriteLine(Usage);
                    return 2;
            }
        }

        static FirmwareInformation Firmware(string[] args)
            => new FirmwareInformation(args[1], null, null, null, args.Skip(2).Select(a => a.Split('=')).Select(a => new FirmwareVersion(a[0], a[1])));

        static void Print(string id, string version, UpdateInformation info)
            => Console.WriteLine(info.Result == UpdateCheckResultType.UpdateExists
                ? $"{id} {version}: update exists -> {info.NewVersion} {info.URL}"
                : $"{id} {version}: no update");
    }
}
