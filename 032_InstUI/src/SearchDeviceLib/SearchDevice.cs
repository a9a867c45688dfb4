using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using SetupCommonLib;

namespace SearchDeviceLib
{
    /// <summary>
    /// The device search of the device select page. Only models listed in modellist.dat (one
    /// section per model name, ProductID=PID_xxxx, VendorID=VID_xxxx) are returned.
    /// </summary>
    public static class SearchDevice
    {
        /// <summary>
        /// USB (LOCAL): the connected USB devices of the listed models; LAN/WLAN: the network search.
        /// With retry the search is repeated, once a second, up to count times until a device is found
        /// (the device may still be joining the network after the wireless setup).
        /// </summary>
        public static List<DeviceInfo> EnumrateDevice(string modelFile, bool checkPort, ConnectType connectType, int count, bool retry)
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();
            for (int i = 0; i < (retry ? count : 1) && devices.Count == 0; i++)
            {
                if (i > 0)
                {
                    Thread.Sleep(1000);
                }
                devices = connectType == ConnectType.LOCAL ? EnumrateUsbDevice(modelFile, checkPort) : FilterModels(modelFile, SearchNetworkDevice.EnumrateNetworkDevice());
            }
            return devices;
        }

        /// <summary>The listed device at this address; a DeviceInfo with no model name when none answers there.</summary>
        public static DeviceInfo SearchSpecifiedDevice(string modelFile, string ipAddress, ConnectType connectType)
        {
            return FilterModels(modelFile, SearchNetworkDevice.EnumrateNetworkDevice()).FirstOrDefault(d => d.ipAddress == ipAddress) ?? new DeviceInfo();
        }

        private static List<DeviceInfo> FilterModels(string modelFile, List<DeviceInfo> found)
        {
            List<string> models = new IniFile(modelFile).EnumSections();
            return found.Where(d => models.Contains(d.modelName, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>USB instances under Enum\USB\VID_xxxx&amp;PID_yyyy; the print port (Device Parameters\PortName) when checkPort.</summary>
        private static List<DeviceInfo> EnumrateUsbDevice(string modelFile, bool checkPort)
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();
            IniFile models = new IniFile(modelFile);
            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB"))
            {
                if (usb == null)
                {
                    return devices;
                }
                foreach (string model in models.EnumSections().Where(s => !string.IsNullOrEmpty(s)))
                {
                    string id = models[model, "VendorID"] + "&" + models[model, "ProductID"];
                    foreach (string device in usb.GetSubKeyNames().Where(d => d.StartsWith(id, StringComparison.OrdinalIgnoreCase)))
                    {
                        using (RegistryKey deviceKey = usb.OpenSubKey(device))
                        {
                            foreach (string instance in deviceKey.GetSubKeyNames())
                            {
                                string port = null;
                                if (checkPort)
                                {
                                    using (RegistryKey parameters = deviceKey.OpenSubKey(instance + @"\Device Parameters"))
                                    {
                                        port = parameters == null ? null : parameters.GetValue("PortName") as string;
                                    }
                                }
                                devices.Add(new DeviceInfo() { modelName = model, serialNumber = instance, usbPort = port });
                            }
                        }
                    }
                }
            }
            return devices;
        }
    }
}
