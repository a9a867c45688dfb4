// Stand-in for the product's device discovery, scanner access and workflow job engines
// (Elravo.Functions.*, not in the repo; a device and an engine are not rebuilt). Each class has only the
// members that the Elravo app calls, and does the plainest thing that lets the app's code run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Workflow;

namespace Elravo.Libraries.Common.Device
{
    /// <summary>Icon fetcher that the discovery engine uses when asked to fetch device icons.</summary>
    public interface IDeviceIcon
    {
    }
}

namespace Elravo.Libraries.Shared
{
    /// <summary>The app registers this as the discovery engine's icon fetcher; no icons are fetched here.</summary>
    public class DeviceIcon : Elravo.Libraries.Common.Device.IDeviceIcon
    {
    }
}

namespace Elravo.Functions.Device
{
    public enum DiscoverStatus
    {
        Started,
        Finished,
        Canceled,
    }

    /// <summary>One device reported by a search.</summary>
    public sealed class DiscoveredDevice
    {
        public DeviceInfoCapability DeviceInfoCapability { get; set; }
    }

    /// <summary>
    /// Device search. Stand-in: reports one network device for each search address of the condition,
    /// and over USB each device of the USB device list file that the native USB stand-ins read
    /// (stubs/native/usbdevices.h: $USB_DEVICE_LIST, else usbdevices.txt; one device a line,
    /// VID|PID|Serial|Manufacturer|Model|...), since no bus is probed here.
    /// </summary>
    public sealed class DeviceSearcher : IDisposable
    {
        private readonly CancellationTokenSource _cancel = new CancellationTokenSource();

        public void Start(DiscoverCondition condition, Action<DiscoverStatus> statusCallback, Action<DiscoveredDevice> resultCallback, bool continuous)
        {
            Task.Run(() =>
            {
                statusCallback(DiscoverStatus.Started);
                if (condition.InterfaceList.Contains(ConnectionType.CT_Network))
                {
                    foreach (string address in condition.SearchAddressesList)
                    {
                        if (_cancel.IsCancellationRequested)
                        {
                            statusCallback(DiscoverStatus.Canceled);
                            return;
                        }
                        resultCallback(new DiscoveredDevice
                        {
                            DeviceInfoCapability = new DeviceInfoCapability
                            {
                                UniqueId = address,
                                ConnectionInfo = new ConnectionInfo { Interface = ConnectionType.CT_Network, NodeName = address, IpAddress = address },
                            },
                        });
                    }
                }
                string usbList = Environment.GetEnvironmentVariable("USB_DEVICE_LIST");
                usbList = string.IsNullOrEmpty(usbList) ? "usbdevices.txt" : usbList;
                if (condition.InterfaceList.Contains(ConnectionType.CT_USB) && File.Exists(usbList))
                {
                    foreach (string line in File.ReadAllLines(usbList))
                    {
                        string[] field = line.Split('|');
                        if (line.Length == 0 || line.StartsWith("#") || field.Length < 2)
                        {
                            continue;
                        }
                        if (_cancel.IsCancellationRequested)
                        {
                            statusCallback(DiscoverStatus.Canceled);
                            return;
                        }
                        resultCallback(new DiscoveredDevice
                        {
                            DeviceInfoCapability = new DeviceInfoCapability
                            {
                                UniqueId = field.Length > 2 ? field[2] : "",
                                ModelName = field.Length > 4 ? field[4] : "",
                                ConnectionInfo = new ConnectionInfo { Interface = ConnectionType.CT_USB, VendorId = UsbNumber(field[0]), ProductId = UsbNumber(field[1]) },
                            },
                        });
                    }
                }
                statusCallback(DiscoverStatus.Finished);
            });
        }

        /// <summary>A VID or PID of the list: decimal, or hex with 0x.</summary>
        private static int UsbNumber(string text)
        {
            text = text.Trim();
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(text.Substring(2), 16) : int.Parse(text);
        }

        public void Dispose()
        {
            _cancel.Cancel();
        }
    }
}

namespace Elravo.Functions.BaseFunc
{
    /// <summary>Access to the scanner of one device. Stand-in: answers a plain flatbed capability.</summary>
    public sealed class ScanProvider : IDisposable
    {
        private readonly DeviceInfoCapability _device;

        public ScanProvider(DeviceInfoCapability device, object option)
        {
            _device = device ?? throw new ArgumentNullException(nameof(device));
        }

        public Task<ScanCapability> GetScanCapability()
        {
            return Task.FromResult(new ScanCapability
            {
                ColorToneList = new List<ColorTone> { ColorTone.BlackAndWhite, ColorTone.Gray, ColorTone.Color },
                ColorToneDefaultCount = 1,
                ResolutionList = new List<int> { 100, 200, 300, 600 },
            });
        }

        public void Dispose()
        {
        }
    }
}

namespace Elravo.Functions.WF
{
    /// <summary>Runs one job of a workflow. Stand-in: the job engines are not rebuilt; each job reports full progress and ends.</summary>
    public static class WorkflowJobEngine
    {
        public static async Task RunAsync(SerializedJob job, Action<int> progressPercent, CancellationToken cancel)
        {
            cancel.ThrowIfCancellationRequested();
            await Task.Yield();
            progressPercent(100);
        }
    }
}
