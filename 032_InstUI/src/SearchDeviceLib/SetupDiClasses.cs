/*
 * Finds Plug and Play device instances by scanning the Enum registry tree three levels deep:
 * enumerator, device ID, instance. It keeps those whose device ID contains a given fragment and
 * whose Class value names the wanted setup class. Each subclass fixes the setup class and builds
 * the fragment, mostly a VID_/PID_ pair through UsbId. The found instance IDs go to Reenumerate,
 * which locates each devnode through cfgmgr32 and asks for it to be enumerated again. The image
 * and port classes also read values from the found instances' keys. No state is kept; every call
 * rescans the registry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace SearchDeviceLib
{
    /// <summary>
    /// Plug and Play devices of one setup class (Printer, Image, Ports, ...) under
    /// HKLM\SYSTEM\CurrentControlSet\Enum: finds the instances of a USB vendor/product ID and asks
    /// the configuration manager to enumerate them again, so the driver that was just installed
    /// is bound to them.
    /// </summary>
    public class SetupDiDeviceClass
    {
        private const string ENUM_KEY = @"SYSTEM\CurrentControlSet\Enum";
        /// <summary>
        /// Both cfgmgr32 calls report success as 0; any other return counts as failure for that
        /// instance.
        /// </summary>
        private const int CR_SUCCESS = 0;

        [DllImport("cfgmgr32.dll", CharSet = CharSet.Unicode)]
        private static extern int CM_Locate_DevNode(out int pdnDevInst, string pDeviceID, int ulFlags);

        [DllImport("cfgmgr32.dll")]
        private static extern int CM_Reenumerate_DevNode(int dnDevInst, int ulFlags);

        /// <summary>Instance IDs (ENUMERATOR\DEVICE\INSTANCE) of the setup class whose device ID contains idPart.</summary>
        protected static List<string> FindInstances(string setupClass, string idPart)
        {
            List<string> instances = new List<string>();
            using (RegistryKey enumKey = Registry.LocalMachine.OpenSubKey(ENUM_KEY))
            {
                // An empty fragment returns no instances rather than matching every device ID; a
                // missing Enum key also yields an empty list.
                if (enumKey == null || string.IsNullOrEmpty(idPart))
                {
                    return instances;
                }
                foreach (string enumerator in enumKey.GetSubKeyNames())
                {
                    using (RegistryKey enumeratorKey = enumKey.OpenSubKey(enumerator))
                    {
                        foreach (string device in enumeratorKey.GetSubKeyNames())
                        {
                            // This is a case-insensitive substring test, so VID_1234&PID_5678 also
                            // matches device IDs with a further part such as &MI_00.
                            if (device.IndexOf(idPart, StringComparison.OrdinalIgnoreCase) < 0)
                            {
                                continue;
                            }
                            using (RegistryKey deviceKey = enumeratorKey.OpenSubKey(device))
                            {
                                foreach (string instance in deviceKey.GetSubKeyNames())
                                {
                                    using (RegistryKey instanceKey = deviceKey.OpenSubKey(instance))
                                    {
                                        // Only instances whose Class value equals setupClass,
                                        // ignoring case, are kept; an instance with no Class value
                                        // reads as null and is skipped.
                                        if (string.Equals(instanceKey.GetValue("Class") as string, setupClass, StringComparison.OrdinalIgnoreCase))
                                        {
                                            // The joined ID, e.g. USB\VID_1234&PID_5678\ABC123,
                                            // serves both as the devnode ID for CM_Locate_DevNode
                                            // and as a path under the Enum key for later registry
                                            // reads.
                                            instances.Add(enumerator + @"\" + device + @"\" + instance);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return instances;
        }

        protected static string UsbId(string vendorId, string productId)
        {
            // Example: vendorId "1234" and productId "PID_5678" give "VID_1234&PID_5678". The
            // prefix is added only when absent, so bare and prefixed IDs give the same string, and
            // null becomes just the prefix.
            return NormalizeId("VID_", vendorId) + "&" + NormalizeId("PID_", productId);
        }

        private static string NormalizeId(string prefix, string id)
        {
            id = id ?? string.Empty;
            return id.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? id : prefix + id;
        }

        protected static bool Reenumerate(List<string> instances)
        {
            bool found = false;
            foreach (string instance in instances)
            {
                int devInst;
                // The result is true when at least one instance was located and re-enumerated.
                // Failures on other instances do not clear it, and an empty list returns false.
                if (CM_Locate_DevNode(out devInst, instance, 0) == CR_SUCCESS && CM_Reenumerate_DevNode(devInst, 0) == CR_SUCCESS)
                {
                    found = true;
                }
            }
            return found;
        }
    }

    public class SetupDiPrinterClass : SetupDiDeviceClass
    {
        /// <summary>deviceId: the IEEE 1284 device ID part of the printer (e.g. the model's DeviceID value).</summary>
        public static bool ReenumrateDeviceInstance(string deviceId, string driverName)
        {
            // The printer fragment is matched as given, without the VID_/PID_ normalization the
            // other classes apply.
            return Reenumerate(FindInstances("Printer", deviceId));
        }
    }

    public class SetupDiImageClass : SetupDiDeviceClass
    {
        public static bool ReenumrateDeviceInstance(string vendorId, string productId, string driverName)
        {
            return Reenumerate(FindInstances("Image", UsbId(vendorId, productId)));
        }

        /// <summary>True when a scanner with this friendly name is registered for a USB device.</summary>
        public static bool IsTargetUSBDriver(string scannerName)
        {
            if (string.IsNullOrEmpty(scannerName))
            {
                return false;
            }
            // The fragment "VID_" limits the scan to Image instances whose device ID carries a USB
            // vendor ID; the first FriendlyName match ends the search.
            foreach (string instance in FindInstances("Image", "VID_"))
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\" + instance))
                {
                    if (key != null && string.Equals(key.GetValue("FriendlyName") as string, scannerName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    public class SetupDiPortClass : SetupDiDeviceClass
    {
        public static bool ReenumrateDeviceInstance(string vendorId, string productId, string driverName)
        {
            return Reenumerate(FindInstances("Ports", UsbId(vendorId, productId)));
        }

        /// <summary>The COM port number of the device's serial port (Device Parameters\PortName "COMn"); 0 when none.</summary>
        public static int GetComPortNumber(string vendorId, string productId)
        {
            foreach (string instance in FindInstances("Ports", UsbId(vendorId, productId)))
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\" + instance + @"\Device Parameters"))
                {
                    string portName = key == null ? null : key.GetValue("PortName") as string;
                    int number;
                    // Example: PortName "COM3" gives 3. A name like "LPT1" or "COMx" is skipped
                    // and the next instance is tried; the first parsable one wins.
                    if (portName != null && portName.StartsWith("COM", StringComparison.OrdinalIgnoreCase) && int.TryParse(portName.Substring(3), out number))
                    {
                        return number;
                    }
                }
            }
            return 0;
        }
    }

    public class SetupDiPjlClass : SetupDiDeviceClass
    {
        public static bool ReenumrateDeviceInstance(string vendorId, string productId, string driverName)
        {
            return Reenumerate(FindInstances("PJL", UsbId(vendorId, productId)));
        }
    }

    public class SetupDiWFClass : SetupDiDeviceClass
    {
        public static bool ReenumrateDeviceInstance(string vendorId, string productId, string driverName)
        {
            return Reenumerate(FindInstances("WF", UsbId(vendorId, productId)));
        }
    }

    public class SetupDiHttpOverUSBClass : SetupDiDeviceClass
    {
        /// <summary>interfaceId: the USB interface of the HTTP channel (MI_nn).</summary>
        public static bool ReenumrateDeviceInstance(string vendorId, string productId, string driverName, string interfaceId)
        {
            // interfaceId "00" and "MI_00" both give VID_1234&PID_5678&MI_00, because any "MI_" in
            // it is removed before the prefix is added back.
            string id = UsbId(vendorId, productId) + (string.IsNullOrEmpty(interfaceId) ? string.Empty : "&MI_" + interfaceId.Replace("MI_", string.Empty));
            // Here the setup class searched is USB itself rather than a device-specific class.
            return Reenumerate(FindInstances("USB", id));
        }
    }
}
