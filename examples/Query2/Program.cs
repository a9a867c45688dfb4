using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.Network;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;
using Norvirex.AppDevKit.Query2.LibraryInterface.SDK;

namespace Query2Example
{
    /// <summary>
    /// Does a caller's part of the Query2 library against a device (the stand-in) on 127.0.0.1:
    /// Query2.exe [status|firmware|counters|fax|lock|sdk|clock|restore|diagnosis|offline|all] [host]
    /// Ports: App.config (Query2.SnmpPort, Query2.PjlPort).
    /// Query2.exe --usb [printer name] [VID PID]: firmware and status over USB, by printer name and by
    /// VID/PID (hex); the USB devices are those of $USB_DEVICE_LIST, else usbdevices.txt beside the program.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the job is "all" against 127.0.0.1.
            var job = args.Length > 0 ? args[0] : "all";
            var host = args.Length > 1 ? args[1] : "127.0.0.1";
            if (job != "--usb" && !new[] { "status", "firmware", "counters", "fax", "lock", "sdk", "clock", "restore", "diagnosis", "offline", "all" }.Contains(job))
            {
                Console.Error.WriteLine("usage: Query2.exe [status|firmware|counters|fax|lock|sdk|clock|restore|diagnosis|offline|all] [host]\n       Query2.exe --usb [printer name] [VID PID]");
                return 1;
            }
            try
            {
                if (job == "--usb")
                {
                    // An existing non-empty USB_DEVICE_LIST is kept. The value is set for this
                    // process only, before any USB service is created.
                    if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("USB_DEVICE_LIST")))
                    {
                        Environment.SetEnvironmentVariable("USB_DEVICE_LIST", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbdevices.txt"));
                    }
                    // VID and PID are parsed only when both are given; with one of them alone,
                    // both defaults are used. Base 16 turns "1A2B" into 6699, and text that is not
                    // hex throws FormatException, which the catch turns into exit code 1.
                    UsbAsync(args.Length > 1 ? args[1] : "Stand-in MFP 1000 Printer",
                        args.Length > 3 ? Convert.ToInt32(args[2], 16) : 0x04F9, args.Length > 3 ? Convert.ToInt32(args[3], 16) : 0x0370).GetAwaiter().GetResult();
                    return 0;
                }
                // GetResult blocks and rethrows the task's own exception rather than an
                // AggregateException.
                RunAsync(job, host).GetAwaiter().GetResult();
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 1;
            }
        }

        /// <summary>
        /// "all" matches every job name; "offline" is handled before any Is check, so "all" never
        /// includes it.
        /// </summary>
        private static bool Is(string job, string name) => job == "all" || job == name;

        private static async Task RunAsync(string job, string host)
        {
            var culture = CultureInfo.GetCultureInfo("en-US");
            if (job == "offline")
            {
                // This call has a 1-second timeout. The offline job returns here and runs no other
                // job.
                var offline = await QueryServiceEx.CreateServiceAsync(host, culture, null, TimeSpan.FromSeconds(1));
                Console.WriteLine("create service: " + offline.Result);
                Console.WriteLine(QueryServiceEx.GetOfflineStatusXml(culture));
                return;
            }

            // Each job creates and disposes its own SimpleQueryService, so "all" opens three in
            // turn.
            if (Is(job, "firmware"))
            {
                using (var simple = SimpleQueryService.CreateService(host))
                {
                    PrintFirmware("firmware (SimpleQueryService)", await simple.QueryFirmwareInformation());
                }
            }

            if (Is(job, "diagnosis"))
            {
                using (var simple = SimpleQueryService.CreateService(host))
                {
                    var diagnosis = await simple.QueryDiagnosisInformation();
                    Console.WriteLine($"diagnosis (PJL): {diagnosis.ModelName} serial {diagnosis.Serial} firmware {diagnosis.FirmVersion} spec {diagnosis.Country}: "
                        + string.Join(", ", diagnosis.DataList.Select(kv => kv.Key + "=" + kv.Value)));
                }
            }

            if (Is(job, "clock"))
            {
                using (var simple = SimpleQueryService.CreateService(host))
                {
                    Console.WriteLine("set device clock: " + await simple.SetCurrentTime());
                }
            }

            // For sdk, diagnosis and clock no QueryServiceEx is created. Only sdk then prints
            // anything, because SdkAndLifePagesAsync checks only counters and sdk.
            if (!new[] { "all", "status", "firmware", "counters", "fax", "lock", "restore" }.Contains(job))
            {
                await SdkAndLifePagesAsync(job, host, culture);
                return;
            }

            var created = await QueryServiceEx.CreateServiceAsync(host, culture);
            // A failed creation returns before SdkAndLifePagesAsync, so with "all" the life pages
            // and the SDK status are skipped as well.
            if (created.Result != QueryState.Success)
            {
                Console.WriteLine("create service: " + created.Result + " " + created.ErrorInformation.Detail);
                return;
            }
            using (var service = created.Value)
            {
                // Each job name maps to its QueryParam; the array order is the print order for
                // "all".
                foreach (var param in new[]
                {
                    ("status", QueryParam.GetStatus), ("firmware", QueryParam.GetFirmwareInfo), ("counters", QueryParam.GetScanCount),
                    ("fax", QueryParam.GetFaxMemoryInfo), ("lock", QueryParam.GetSecureFunctionLockInfo),
                })
                {
                    if (Is(job, param.Item1))
                    {
                        var xml = await service.QueryDeviceInformationXmlAsync(param.Item2);
                        Console.WriteLine($"{param.Item2}: {xml.Result}");
                        Console.WriteLine(xml.Value);
                    }
                }

                if (Is(job, "restore"))
                {
                    // The capabilities are read while the first service is still open, and
                    // RestoreService builds a second service from them.
                    var saved = service.GetQueryCapabilities();
                    using (var restored = QueryServiceEx.RestoreService(saved))
                    {
                        var xml = await restored.QueryDeviceInformationXmlAsync(QueryParam.GetStatus);
                        Console.WriteLine("restored service supports " + string.Join(", ", saved.SupportParams) + "; status: " + xml.Result);
                        Console.WriteLine(xml.Value);
                    }
                }
            }

            // Counters reaches here and also prints life pages; "all" prints both life pages and
            // the SDK status.
            await SdkAndLifePagesAsync(job, host, culture);
        }

        private static async Task SdkAndLifePagesAsync(string job, string host, CultureInfo culture)
        {
            if (Is(job, "counters"))
            {
                // Life page counts travel with the ink/toner supplies of a status.
                var device = await NetworkDeviceCreater.CreateDeviceAsync(new ZenreNiaClientFactory(), BrIPAddress.Create(host), culture);
                var status = await device.QueryStatus();
                // Supplies of any other type are not listed.
                foreach (var supply in status.Supplies.OfType<InkTonnerSupplyStatus>())
                {
                    Console.WriteLine($"life pages {supply.Color}: ISO {Pages(supply.IsoLifePageStatus)}, coverage {Pages(supply.CoverageLifePageStatus)}");
                }
            }

            if (Is(job, "sdk"))
            {
                using (var sdk = await QuerySdkService.CreateQuerySdkServiceByIPAddressAsync(host))
                {
                    var status = await sdk.QueryStatusInformationAsync();
                    Console.WriteLine($"sdk status {status.StatusCode} {status.Status} \"{status.StatusMessage}\"");
                    foreach (var ink in status.InkTonerList)
                    {
                        Console.WriteLine($"  {ink.Color}: {ink.Status} {ink.CurrentPercentage}%");
                    }
                }
            }
        }

        /// <summary>
        /// The services hold the USB channel on a foreground thread until they are disposed.
        /// </summary>
        private static async Task UsbAsync(string printerName, int vid, int pid)
        {
            var culture = CultureInfo.GetCultureInfo("en-US");
            using (var simple = SimpleQueryService.CreateServiceForUsbDevice(printerName))
            {
                PrintFirmware($"firmware (USB printer \"{printerName}\")", await simple.QueryFirmwareInformation());
            }
            // PrintStatusAsync disposes the service after one status query, releasing the channel
            // before the VID/PID services open.
            await PrintStatusAsync($"status (USB printer \"{printerName}\")", QueryServiceEx.CreateServiceForUsbDeviceAsync(printerName, culture));

            using (var simple = SimpleQueryService.CreateServiceForWinUsbDevice(vid, pid))
            {
                PrintFirmware($"firmware (USB VID {vid:X4} PID {pid:X4})", await simple.QueryFirmwareInformation());
            }
            // X4 prints the numbers as four hex digits, for example 6699 as "1A2B".
            await PrintStatusAsync($"status (USB VID {vid:X4} PID {pid:X4})", QueryServiceEx.CreateServiceForUsbScannerDeviceAsync(vid, pid, culture));
        }

        private static void PrintFirmware(string title, FirmwareInformation firmware)
            => Console.WriteLine($"{title}: {firmware.ModelName} serial {firmware.SerialNumber} spec {firmware.Spec}: "
                + string.Join(", ", firmware.FirmVersions.Select(f => f.FirmID + " " + f.Version)));

        private static async Task PrintStatusAsync(string title, Task<QueryServiceExResult<IQueryServiceEx>> creating)
        {
            var created = await creating;
            if (created.Result != QueryState.Success)
            {
                // The ?. prints an empty detail when ErrorInformation is null.
                Console.WriteLine($"{title}: create service: {created.Result} {created.ErrorInformation?.Detail}");
                return;
            }
            using (var service = created.Value)
            {
                var xml = await service.QueryDeviceInformationXmlAsync(QueryParam.GetStatus);
                Console.WriteLine($"{title}: {xml.Result} {xml.ErrorInformation.Detail}");
                Console.WriteLine(xml.Value);
            }
        }

        private static string Pages(LifePageStatus status)
            => status.IsSupported ? $"{status.CurrentNum}/{status.MaxNum}" : "not supported";
    }
}
