/*
 * Starts a device search, collects each reported device in a list through a callback, and stops
 * after a fixed wait. It then asks the discovery object to re-check every collected device.
 * Program itself implements the callback interface, so the list lives on its instance. The exit
 * code is 0 if at least one device was collected, and 1 otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;

namespace DiscoveryExample
{
    /// <summary>
    /// The missing caller of 004: searches devices (network at the given address, or USB polling),
    /// prints each one, then re-validates the found devices.
    ///   Discovery.exe network [address] [seconds]   (default 127.0.0.1, 5 s)
    ///   Discovery.exe usb [seconds]                 (default 10 s; remove a line of the device list meanwhile)
    /// </summary>
    class Program : DeviceDiscoverCallback
    {
        /// <summary>
        /// Written by the callback under a lock; Main reads it only after search.Wait() returns.
        /// </summary>
        readonly List<DeviceInfo> _found = new List<DeviceInfo>();

        public void DeviceDiscoverCallback(DiscoveryResult result, DeviceInfo device)
        {
            // The lock also keeps each printed line together with its list update.
            lock (_found)
            {
                // A result without a device prints result.Detail instead.
                Console.WriteLine("{0}: {1}", result.State, device == null ? result.Detail : Describe(device));
                // Devices are deduplicated by serial number; a repeated report is still printed
                // but is not stored again.
                if (device != null && !_found.Exists(d => d.SerialNumber == device.SerialNumber))
                {
                    _found.Add(device);
                }
            }
        }

        static string Describe(DeviceInfo d)
        {
            var c = d.ConnectionInfo;
            // USB IDs are printed as 4-digit uppercase hex, so 1208 prints as 04B8.
            string connection = c.Interface == ConnectionType.USB
                ? string.Format("USB VID {0:X4} PID {1:X4} at {2}", c.VendorID, c.ProductID, c.Location)
                : string.Format("{0} node {1} MAC {2}", c.IPAddress, c.NodeName, c.MACAddress);
            return string.Format("{0} {1}, serial {2}, {3}, {4}, functions {5}, {6}", d.VendorName, d.ModelName,
                d.SerialNumber, d.Category, d.State, string.Join("/", d.SupportedFunctions), connection);
        }

        static int Main(string[] args)
        {
            string list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbdevices.txt");
            // A value already set in the environment is kept; otherwise the variable points to
            // usbdevices.txt beside the executable, for this process only.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("USB_DEVICE_LIST")))
            {
                Environment.SetEnvironmentVariable("USB_DEVICE_LIST", list);
            }

            // Any first argument other than "usb", or none, selects a network search, which reads
            // the address at position 1 and the seconds at position 2.
            bool usb = args.Length > 0 && args[0] == "usb";
            var condition = new DiscoverCondition();
            int seconds;
            if (usb)
            {
                condition.ConnectionTypes.Add(ConnectionType.USB);
                // int.Parse throws on a non-numeric seconds argument.
                seconds = args.Length > 1 ? int.Parse(args[1]) : 10;
            }
            else
            {
                condition.ConnectionTypes.Add(ConnectionType.Network);
                condition.SearchAddresses.Add(new DiscoveryAddress(IPAddress.Parse(args.Length > 1 ? args[1] : "127.0.0.1")));
                seconds = args.Length > 2 ? int.Parse(args[2]) : 5;
            }

            var program = new Program();
            var discovery = new Discovery();
            Task search = discovery.Start(condition, program);
            Thread.Sleep(seconds * 1000);
            discovery.Stop();
            // Waiting on the task lets the search finish before the list is read.
            search.Wait();

            Console.WriteLine("{0} device(s) found; re-validating:", program._found.Count);
            foreach (DeviceInfo device in program._found)
            {
                // Each device is re-checked in turn, blocking on .Result.
                bool found = discovery.UpdateDeviceInfo(device).Result;
                Console.WriteLine("{0} {1}: {2}", device.ModelName, device.SerialNumber, found ? "found" : "not found");
            }
            return program._found.Count > 0 ? 0 : 1;
        }
    }
}
