/*
 * Finds printers and scanners over USB and the network, turns each find into a DeviceInfo, and
 * reports it through a DeviceDiscoverCallback until stopped. Start checks the requested connection
 * types, starts a network enumerator and a USB polling loop that share one cancellation token, and
 * awaits both; Stop cancels that token, after which Start disposes it and drops the callback. The
 * nested USB enumerator polls about once a second and keeps a locked list of devices already seen.
 * It labels each find as new, unchanged or changed so that unchanged repeats are not reported.
 * UpdateDeviceInfo rechecks one known device, by address and SNMP for network devices or by a
 * short temporary USB scan.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Net.NetworkInformation;
using Norvirex.Connection.Network;
using System.Diagnostics;
using System.Net;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.Common;
using Norvirex.AppDevKit.Common;
using System.Collections.Generic;
using Norvirex.Platform.Win32;

namespace Norvirex.AppDevKit.Discovery
{
    /// <summary>
    /// Holds one discovery session at a time: the token source and callback fields are set by Start
    /// and cleared in its finally block, so a second Start while one is running would replace them.
    /// </summary>
    internal class DiscoveryImplementation
    {
        /// <summary>
        /// Upper bound in milliseconds that UpdateDeviceInfo waits for a temporary USB scan to see
        /// the target device before it gives up and returns false.
        /// </summary>
        static readonly int VALIDATION_WAITTIME = 10000;

        /// <summary>
        /// Repeatedly enumerates attached USB devices for a list of vendors and remembers each
        /// device it has passed on, so that callers can tell a first sighting from an unchanged or
        /// changed repeat.
        /// </summary>
        protected class UsbDeviceEnumerator
        {
            /// <summary>
            /// Pause in milliseconds between two USB enumeration passes; the delay is cancellable,
            /// so Stop does not have to wait for a full pass interval.
            /// </summary>
            const int TASK_WAIT_TIME = 1000;

            /// <summary>
            /// Maps USB vendor IDs to a short brand name; several IDs share one brand, so the table
            /// is many-to-one, and any ID not listed gets no name.
            /// </summary>
            static Dictionary<UsbVendor, string> VendorsTable = new Dictionary<UsbVendor, string>()
            {
                { UsbVendor.Rendatix, "Rendatix"},
                { UsbVendor.HP, "HP"},
                { UsbVendor.HP2, "HP"},
                { UsbVendor.Epson_Imaging, "Epson"},
                { UsbVendor.Seiko_Epson, "Epson"},
                { UsbVendor.Epson_America, "Epson"},
                { UsbVendor.Canon, "Canon"},
                { UsbVendor.ITT_Canon, "Canon"},
                { UsbVendor.Canon_Information_Systems, "Canon"},
                { UsbVendor.Canon_Computer_Systems, "Canon"},
                { UsbVendor.Canon_Electronics, "Canon"},
                { UsbVendor.FujitsuICL_Computers, "Fujitsu"},
                { UsbVendor.Fujitsu, "Fujitsu"},
                { UsbVendor.FujitsuICL_Systems, "Fujitsu"},
                { UsbVendor.Fujitsu_Microelectronics, "Fujitsu"},
                { UsbVendor.Fujitsu_Laboratories_of_America, "Fujitsu"},
                { UsbVendor.Fujitsu_Computer_Products_of_America, "Fujitsu"},
                { UsbVendor.Fujitsu_Siemens_Computers, "Fujitsu"},
                { UsbVendor.Fujitsu_Media_Devices, "Fujitsu"},
                { UsbVendor.Fujitsu_Siemens_Computers2, "Fujitsu"},
                { UsbVendor.Fujitsu2, "Fujitsu"},
                { UsbVendor.Fuji_Xerox, "FujiXerox"},
                { UsbVendor.Fuji_PhotoFilm, "FujiFilm"},
                { UsbVendor.Fuji_FilmMicrodevices, "FujiFilm"},
                { UsbVendor.NEC_Corp, "NEC"},
                { UsbVendor.NEC_Inc, "NEC"},
                { UsbVendor.NEC_infrontia, "NEC"},
                { UsbVendor.NEC_Viewtechnology, "NEC"},
                { UsbVendor.Kodak, "Kodak"},
                { UsbVendor.Kodak_Digital, "Kodak"},
                { UsbVendor.Lenovo, "Lenovo"},
                { UsbVendor.Lexmark, "Lexmark"},
                { UsbVendor.Hitachi, "Hitachi"},
                { UsbVendor.Hitachi_America, "Hitachi"},
                { UsbVendor.Hitachi_Maxell, "Hitachi"},
                { UsbVendor.Hitachi_ULSI_Systems, "Hitachi"},
                { UsbVendor.Hitachi_Semiconductor_and_Devices_Sales, "Hitachi"},
                { UsbVendor.Hitachi_Shin_Din_Cable, "Hitachi"},
                { UsbVendor.Hitachi_Cable, "Hitachi"},
                { UsbVendor.Hitachi_Video_and_Information_System, "Hitachi"},
                { UsbVendor.Toshiba_DME, "Toshiba"},
                { UsbVendor.Toshiba_America, "Toshiba"},
                { UsbVendor.Toshiba_Electronics_Taiwan, "Toshiba"},
                { UsbVendor.Toshiba_America_Electronic, "Toshiba"},
                { UsbVendor.Toshiba, "Toshiba"},
                { UsbVendor.Toshiba_TEC, "Toshiba"},
                { UsbVendor.Toshiba_Information_And_Industrial_Sys_And_Services, "Toshiba"},
                { UsbVendor.Toshiba_Corp, "Toshiba"},
                { UsbVendor.Toshiba_DME2, "Toshiba"},
                { UsbVendor.Kyocera, "Kyocera"},
                { UsbVendor.Kyocera_Wireless, "Kyocera"},
                { UsbVendor.Kyocera_Elco, "Kyocera"},
                { UsbVendor.Konica, "Konica"},
                { UsbVendor.Oki_Semiconductor, "OKI"},
                { UsbVendor.Oki_Data, "OKI"},
                { UsbVendor.Oki_Electric, "OKI"},
                { UsbVendor.Ricoh, "Ricoh"},
                { UsbVendor.Tohoku_Ricoh, "Ricoh"},
                { UsbVendor.Ricoh_Printing_Systems, "Ricoh"},
                { UsbVendor.Casio_Computer, "Casio"},
                { UsbVendor.Samsung_Info, "Samsung"},
                { UsbVendor.Samsung_Info2, "Samsung"},
                { UsbVendor.Samsung_SemiConductor, "Samsung"},
                { UsbVendor.Samsung_Electronics, "Samsung"},
                { UsbVendor.Samsung_ElectroMechanics, "Samsung"},
                { UsbVendor.Samsung_Electronics_America, "Samsung"},
                { UsbVendor.Samsung_Techwin, "Samsung"},
                { UsbVendor.Samsung_OptoElectroncs, "Samsung"}
            };

            /// <summary>
            /// Casts the raw 16-bit ID to the vendor enum and looks it up; for example the enum
            /// member HP2 yields "HP", while an ID missing from the table yields an empty string
            /// rather than null or an exception.
            /// </summary>
            public static string GetUsbVendorName(UInt16 id)
            {
                UsbVendor vendorId = (UsbVendor)id;
                if (VendorsTable.ContainsKey(vendorId))
                {
                    return VendorsTable[vendorId];
                }
                return "";
            }

            /// <summary>
            /// Guards _discoveredDevices, which is read and changed from the thread-pool work that
            /// runs each enumeration pass.
            /// </summary>
            object _lockObj = new object();
            /// <summary>
            /// Only the initial value; the constructor always replaces this list with the one the
            /// caller passes.
            /// </summary>
            List<BrVendor> _vendors = new List<BrVendor>() { BrVendor.Rendatix };
            /// <summary>
            /// May be null; in that case EnumerateDevices neither records nor reports any device,
            /// because UpdateDeviceState is only reached when a callback exists.
            /// </summary>
            UsbDeviceFoundCallback _callback;

            /// <summary>
            /// Every supported device seen so far by this enumerator instance, one entry per
            /// vendor, product and serial triple; entries are changed in place, never removed.
            /// </summary>
            List<UsbDeviceInfo> _discoveredDevices = new List<UsbDeviceInfo>();

            /// <summary>
            /// Static helpers rather than an IEqualityComparer; UpdateDeviceState uses
            /// IsSameProduct to find the stored entry, then the hash and Equals to decide whether
            /// anything about it changed.
            /// </summary>
            private class UsbDeviceComparer
            {
                /// <summary>
                /// Two nulls count as equal and one null as unequal; otherwise sixteen fields must
                /// match, with strings compared ordinally, where null and empty are treated as
                /// different values.
                /// </summary>
                internal static bool Equals(UsbDeviceInfo x, UsbDeviceInfo y)
                {
                    if (x == null)
                    {
                        return y == null;
                    }

                    if (y == null)
                    {
                        return false;
                    }

                    if (x.VendorID != y.VendorID)
                    {
                        return false;
                    }
                    if (x.ProductID != y.ProductID)
                    {
                        return false;
                    }
                    if (x.DeviceType != y.DeviceType)
                    {
                        return false;
                    }
                    if (x.PrintSupport != y.PrintSupport)
                    {
                        return false;
                    }
                    if (x.ScanSupport != y.ScanSupport)
                    {
                        return false;
                    }
                    if (x.PrinterDriverInstalled != y.PrinterDriverInstalled)
                    {
                        return false;
                    }
                    if (x.ScannerDriverInstalled != y.ScannerDriverInstalled)
                    {
                        return false;
                    }
                    if (x.DocumentScanner != y.DocumentScanner)
                    {
                        return false;
                    }
                    if (x.PossiblyMultiFunctionDevice != y.PossiblyMultiFunctionDevice)
                    {
                        return false;
                    }
                    if (!string.Equals(x.VirtualPrinterPort, y.VirtualPrinterPort))
                    {
                        return false;
                    }
                    if (!string.Equals(x.ModelName, y.ModelName))
                    {
                        return false;
                    }
                    if (!string.Equals(x.VendorName, y.VendorName))
                    {
                        return false;
                    }
                    if (!string.Equals(x.SerialNumber, y.SerialNumber))
                    {
                        return false;
                    }
                    if (!string.Equals(x.PrinterFriendlyName, y.PrinterFriendlyName))
                    {
                        return false;
                    }
                    if (!string.Equals(x.ScannerFriendlyName, y.ScannerFriendlyName))
                    {
                        return false;
                    }
                    if (!string.Equals(x.Location, y.Location))
                    {
                        return false;
                    }

                    return true;
                }

                /// <summary>
                /// XORs per-field hashes of the same sixteen fields that Equals compares, so equal
                /// devices always hash equal. Null and empty strings both contribute 0, so the hash
                /// is only a fast pre-filter and Equals has the final word.
                /// </summary>
                internal static int GetHashCode(UsbDeviceInfo obj)
                {
                    int hashModelName = !string.IsNullOrEmpty(obj.ModelName) ? obj.ModelName.GetHashCode() : 0;
                    int hashVendorID = obj.VendorID;
                    int hashProductId = obj.ProductID;
                    int hashSerialNumber = !string.IsNullOrEmpty(obj.SerialNumber) ? obj.SerialNumber.GetHashCode() : 0;
                    int hashprinterfriendlyname = !string.IsNullOrEmpty(obj.PrinterFriendlyName) ? obj.PrinterFriendlyName.GetHashCode() : 0;
                    int hashScannerfriendlyname = !string.IsNullOrEmpty(obj.ScannerFriendlyName) ? obj.ScannerFriendlyName.GetHashCode() : 0;
                    int hashDeviceType = obj.DeviceType.GetHashCode();
                    int hashVirtualPrinterPort = !string.IsNullOrEmpty(obj.VirtualPrinterPort) ? obj.VirtualPrinterPort.GetHashCode() : 0;
                    int hashVendorName = !string.IsNullOrEmpty(obj.VendorName) ? obj.VendorName.GetHashCode() : 0;
                    int hashPrintSupport = obj.PrintSupport.GetHashCode();
                    int hashScanSupport = obj.ScanSupport.GetHashCode();
                    int hashDocumentScanner = obj.DocumentScanner.GetHashCode();
                    int hashPrinterDriverInstalled = obj.PrinterDriverInstalled.GetHashCode();
                    int hashScannerDriverInstalled = obj.ScannerDriverInstalled.GetHashCode();
                    int hashLoc = !string.IsNullOrEmpty(obj.Location) ? obj.Location.GetHashCode() : 0;
                    int hashPossiblyMultiFunctionDevice = obj.PossiblyMultiFunctionDevice.GetHashCode();

                    // XOR lets fields cancel out, for example two booleans that are both true, so
                    // unequal devices can collide; this is harmless because UpdateDeviceState
                    // still calls Equals after a hash match.
                    return hashModelName ^ hashVendorID ^ hashProductId ^ hashSerialNumber
                        ^ hashprinterfriendlyname ^ hashScannerfriendlyname ^ hashDeviceType ^ hashVirtualPrinterPort
                        ^ hashVendorName ^ hashPrintSupport ^ hashScanSupport ^ hashDocumentScanner
                        ^ hashPrinterDriverInstalled ^ hashScannerDriverInstalled ^ hashLoc ^ hashPossiblyMultiFunctionDevice;
                }

                /// <summary>
                /// Identity of a physical device: same vendor ID, product ID and serial number. Any
                /// null argument gives false, so a null device never matches a stored one.
                /// </summary>
                internal static bool IsSameProduct(UsbDeviceInfo dev1, UsbDeviceInfo dev2)
                {
                    if (dev1 == null || dev2 == null)
                    {
                        return false;
                    }

                    if (dev1.VendorID != dev2.VendorID)
                    {
                        return false;
                    }
                    if (dev1.ProductID != dev2.ProductID)
                    {
                        return false;
                    }
                    
                    if (!string.Equals(dev1.SerialNumber, dev2.SerialNumber))
                    {
                        return false;
                    }

                    return true;
                }

            }

            /// <summary>
            /// Receives each supported device found on every pass, together with how it compares to
            /// what this enumerator had already seen.
            /// </summary>
            public delegate void UsbDeviceFoundCallback(UsbDeviceInfo deviceInfo, DiscoveredDeviceState state);

            /// <summary>
            /// Result of UpdateDeviceState for one find.
            /// </summary>
            public enum DiscoveredDeviceState
            {
                /// <summary>
                /// No stored entry had the same vendor, product and serial; the device has just
                /// been added to the list.
                /// </summary>
                FirstDiscovered,
                /// <summary>
                /// A stored entry matched on identity and on every compared field;
                /// UsbDeviceCallback reports nothing in this case.
                /// </summary>
                CompletelySame,
                /// <summary>
                /// A stored entry matched on identity but some other compared field differed; the
                /// stored entry has been overwritten with the new values.
                /// </summary>
                InformationUpdated
            }

            public UsbDeviceEnumerator(List<BrVendor> vendors, UsbDeviceFoundCallback callback)
            {
                _callback = callback;
                _vendors = vendors;
            }

            /// <summary>
            /// Scans the list under the lock, so two concurrent calls cannot both add the same
            /// device. The first entry with the same identity decides: identical gives
            /// CompletelySame, different gives InformationUpdated. No match appends the device
            /// itself, not a copy, and gives FirstDiscovered.
            /// </summary>
            private DiscoveredDeviceState UpdateDeviceState(UsbDeviceInfo device)
            {
                lock (_lockObj)
                {
                    foreach (UsbDeviceInfo known in _discoveredDevices)
                    {
                        if (UsbDeviceComparer.IsSameProduct(device, known))
                        {
                            if (UsbDeviceComparer.GetHashCode(device) == UsbDeviceComparer.GetHashCode(known) && UsbDeviceComparer.Equals(device, known))
                            {
                                return DiscoveredDeviceState.CompletelySame;
                            }
                            else
                            {
                                // Updates the stored object in place so that the next pass
                                // compares against the latest values; the caller's callback still
                                // receives the new device object, not the stored one.
                                UpdateUsbDeviceInfo(known, device);
                                return DiscoveredDeviceState.InformationUpdated;
                            }
                        }
                    }
                    _discoveredDevices.Add(device);
                    return DiscoveredDeviceState.FirstDiscovered;
                }

            }

            /// <summary>
            /// Runs until the token is cancelled or enumeration throws. Each pass enumerates on the
            /// thread pool, filters and classifies every device, invokes the callback synchronously
            /// from that thread, then waits TASK_WAIT_TIME.
            /// </summary>
            public virtual async Task EnumerateDevices(CancellationToken token)
            {
                try
                {
                    // One USB access object is reused for every pass of this loop.
                    BrUsb rendatixUsb = new BrUsb();

                    while (!token.IsCancellationRequested)
                    {
                        await Task.Run(() =>
                        {
                            // The vendor list is converted again on each pass, so the pass uses
                            // the vendor list as it stands at that moment.
                            foreach (UsbDeviceInfo deviceInfo in rendatixUsb.EnumerateDevices(ConvertVendorName(_vendors)))
                            {
                                // IsSupportedDevice runs before UpdateDeviceState, which ensures
                                // that only devices with a model name and a serial number are
                                // stored and matched by identity.
                                if (_callback != null && IsSupportedDevice(deviceInfo))
                                {
                                    DiscoveredDeviceState state = UpdateDeviceState(deviceInfo);
                                    _callback(deviceInfo, state);
                                }
                            }
                        });

                        // Cancelling the token during this wait throws an
                        // OperationCanceledException, which the catch below absorbs, so the
                        // returned task completes normally rather than as cancelled or faulted.
                        await Task.Delay(TASK_WAIT_TIME, token);
                    }
                }
                catch (Exception)
                {

                }
            }

            /// <summary>
            /// Any vendor without its own case maps to Rendatix, and duplicates are dropped. For
            /// example, [Rendatix, Lenovo, Rendatix] becomes [Rendatix, Lenovo].
            /// </summary>
            static UsbDeviceVendor[] ConvertVendorName(List<BrVendor> vendors)
            {
                List<UsbDeviceVendor> usbVendors = new List<UsbDeviceVendor>();
                foreach (BrVendor vendor in vendors)
                {
                    // Any vendor without a case keeps this BR starting value.
                    UsbDeviceVendor usbVendor = UsbDeviceVendor.BR;
                    switch (vendor)
                    {
                        case BrVendor.FujiXerox:
                            usbVendor = UsbDeviceVendor.EF;
                            break;
                        case BrVendor.Lenovo:
                            usbVendor = UsbDeviceVendor.JL;
                            break;
                        case BrVendor.All:
                            usbVendor = UsbDeviceVendor.ALL;
                            break;
                        case BrVendor.Rendatix:
                            break;
                    }
                    // Contains keeps the first occurrence and its position, so the output order
                    // follows the input order.
                    if (!usbVendors.Contains(usbVendor))
                    {
                        usbVendors.Add(usbVendor);
                    }
                }
                return usbVendors.ToArray();
            }

            /// <summary>
            /// Accepts a device only if it is non-null, has both a model name and a serial number,
            /// and offers printing, scanning or possibly both. For example, a device with a serial
            /// but an empty model name is rejected before it reaches the stored list.
            /// </summary>
            static bool IsSupportedDevice(UsbDeviceInfo device)
            {
                if (device == null)
                {
                    return false;
                }

                if (String.IsNullOrEmpty(device.ModelName))
                {
                    return false;
                }

                if (String.IsNullOrEmpty(device.SerialNumber))
                {
                    return false;
                }

                if (!device.PrintSupport && !device.ScanSupport && !device.PossiblyMultiFunctionDevice)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Copies the new values onto the stored entry field by field, keeping the stored
            /// object's reference unchanged for the list; a null stored entry is ignored, while
            /// updateDev must not be null.
            /// </summary>
            public static void UpdateUsbDeviceInfo(UsbDeviceInfo orgDev, UsbDeviceInfo updateDev)
            {
                if (orgDev != null)
                {
                    orgDev.VendorID = updateDev.VendorID;
                    orgDev.ProductID = updateDev.ProductID;
                    orgDev.DeviceType = updateDev.DeviceType;
                    orgDev.ModelName = updateDev.ModelName;
                    orgDev.SerialNumber = updateDev.SerialNumber;
                    orgDev.Location = updateDev.Location;
                    orgDev.DocumentScanner = updateDev.DocumentScanner;
                    orgDev.PossiblyMultiFunctionDevice = updateDev.PossiblyMultiFunctionDevice;
                    orgDev.PrintSupport = updateDev.PrintSupport;
                    orgDev.PrinterDriverInstalled = updateDev.PrinterDriverInstalled;
                    orgDev.PrinterFriendlyName = updateDev.PrinterFriendlyName;
                    orgDev.VirtualPrinterPort = updateDev.VirtualPrinterPort;
                    orgDev.ScanSupport = updateDev.ScanSupport;
                    orgDev.ScannerDriverInstalled = updateDev.ScannerDriverInstalled;
                    orgDev.ScannerFriendlyName = updateDev.ScannerFriendlyName;
                }
            }
        }


        /// <summary>
        /// Set by Start and cleared in its finally block; NetworkDeviceCallback and
        /// UsbDeviceCallback check it for null so that finds arriving after a session ends are
        /// dropped.
        /// </summary>
        DeviceDiscoverCallback _callback;
        /// <summary>
        /// Non-null only while Start is running; Stop uses it to cancel both enumerators at once.
        /// </summary>
        CancellationTokenSource _cancelTokenSource;

        /// <summary>
        /// Completes only when every started enumeration task has finished, which for USB means
        /// after Stop cancels the token. Errors about the interface or the network are reported
        /// through the callback with a null device rather than thrown.
        /// </summary>
        public async Task Start(DiscoverCondition condition, DeviceDiscoverCallback callback)
        {
            try
            {
                // A fresh token source for each session, because the previous one is disposed when
                // Start returns.
                _cancelTokenSource = new CancellationTokenSource();

                _callback = callback;

                // Check connection intarface
                bool isValidInterface = false;
                List<ConnectionType> supportedInterfaces = new List<ConnectionType>() { ConnectionType.USB, ConnectionType.Network };
                // Discovery proceeds if at least one requested type is USB or Network; for example
                // a request for USB plus an unsupported type still runs the USB part.
                foreach (ConnectionType connectionType in condition.ConnectionTypes)
                {
                    if (supportedInterfaces.Contains(connectionType))
                    {
                        isValidInterface = true;
                        break;
                    }
                }

                if (!isValidInterface)
                {
                    _callback.DeviceDiscoverCallback(new DiscoveryResult
                    {
                        State = DiscoveryState.ErrorConnectionInterfaceNotFound,
                        Detail = "Specified connection interface is not supported.",
                        ErrorLocation = new StackTrace()
                    }, null);
                    // Returning here still runs the finally block, which disposes the token source
                    // and clears the callback.
                    return;
                }


                List<Task> runningTask = new List<Task>();
                if (condition.ConnectionTypes.Contains(ConnectionType.Network))
                {
                    // With no usable network, the error is reported but USB discovery below can
                    // still start in the same session.
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        // Search addresses are turned into strings first; a null address list
                        // becomes an empty one.
                        ZenreNiaDeviceEnumerator networkDeviceEnumerator = CreateNetworkDeviceEnumerator(GetHostAddresses(condition.SearchAddresses), NetworkDeviceCallback);
                        runningTask.Add(networkDeviceEnumerator.EnumerateDevices(_cancelTokenSource.Token));
                    }
                    else
                    {
                        _callback.DeviceDiscoverCallback(new DiscoveryResult
                        {
                            State = DiscoveryState.ErrorSystemInterfaceAccessFailure,
                            Detail = "System interface could be in invalid state.",
                            ErrorLocation = new StackTrace()
                        }, null);
                    }
                }
                if (condition.ConnectionTypes.Contains(ConnectionType.USB))
                {
                    // The USB side always searches the vendor set from
                    // ExtendVendor.VendorBrAndOems, whatever the condition asks for.
                    UsbDeviceEnumerator usbDeviceEnumerator = CreateUsbDeviceEnumerator(ExtendVendor.VendorBrAndOems, UsbDeviceCallback);
                    runningTask.Add(usbDeviceEnumerator.EnumerateDevices(_cancelTokenSource.Token));
                }

                // If the task list is empty, for example when only Network was requested and no
                // network was available, this completes at once and Start returns.
                await Task.WhenAll(runningTask.ToArray());
            }
            finally
            {
                // Disposing here means a later Stop finds null and does nothing.
                if (_cancelTokenSource != null)
                {
                    _cancelTokenSource.Dispose();
                    _cancelTokenSource = null;
                }
                _callback = null;
            }
        }

        /// <summary>
        /// Signals both running enumerators to end; before Start or after it has returned, the
        /// field is null and this is a no-op.
        /// </summary>
        public void Stop()
        {
            if (_cancelTokenSource != null)
            {
                _cancelTokenSource.Cancel();
            }
        }

        internal DiscoveryImplementation()
        {
            _cancelTokenSource = null;
        }

        /// <summary>
        /// Returns false for a null target or an interface other than Network or USB. The work runs
        /// on the thread pool and resumes without the caller's context.
        /// </summary>
        public async Task<bool> UpdateDeviceInfo(DeviceInfo target)
        {
            if (target != null)
            {
                return await Task.Run<bool>(() =>
                {
                    // For Network Device
                    if (target.ConnectionInfo.Interface == ConnectionType.Network)
                    {
                        string ip;
                        // On success the helper yields the address at which the device currently
                        // answers, which replaces the stored IP even if the node name check below
                        // fails.
                        if (ValidateUniqueDeviceConnection(target.ConnectionInfo.IPAddress, target.ConnectionInfo.NodeName, target.ConnectionInfo.AllNICMACAddresses, out ip))
                        {
                            target.ConnectionInfo.IPAddress = ip;

                            // With no known node name there is nothing to confirm, so the method
                            // returns false even though the IP address was updated.
                            if (!String.IsNullOrEmpty(target.ConnectionInfo.NodeName))
                            {
                                using (BrSnmpClient client = CreateSnmpClient())
                                {
                                    if (client.Connect(ip))
                                    {
                                        BrOID.OID_NodeName NodeName = new BrOID.OID_NodeName();
                                        List<BrOID.MIBQueryObject> mibList = new List<BrOID.MIBQueryObject> { NodeName };
                                        // Queries only the node name object; IsEvaluated tells
                                        // whether a value actually came back.
                                        CreateOIDObject(client).EvaluateOIDs(mibList, 1000, 3);
                                        if (NodeName.IsEvaluated())
                                        {
                                            target.ConnectionInfo.NodeName = NodeName.GetValue();
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                        return false;

                    }
                    // For USB Device
                    else if (target.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        // A private token, separate from any running discovery session, so this
                        // check can be stopped without affecting Start.
                        using (CancellationTokenSource cancelTokenSource = new CancellationTokenSource())
                        {
                            try
                            {
                                using (ManualResetEvent mre = new ManualResetEvent(false))
                                {
                                    mre.Reset();
                                    bool bFound = false;

                                    // A new enumerator starts with an empty device list, so the
                                    // target is reported as FirstDiscovered on the first pass that
                                    // sees it; the lambda ignores the state and matches on vendor
                                    // ID, product ID and serial number.
                                    UsbDeviceEnumerator usbDeviceEnumerator = 
                                        CreateUsbDeviceEnumerator(ExtendVendor.VendorBrAndOems,
                                           (device, state) =>
                                           {
                                               if (device != null
                                                   && target.ConnectionInfo.VendorID == device.VendorID
                                                   && target.ConnectionInfo.ProductID == device.ProductID
                                                   && string.Equals(target.SerialNumber, device.SerialNumber)
                                                 )
                                               {
                                                   bFound = true;

                                                   // Only an UnSupported target is reconverted, so a
                                                   // device whose drivers were installed since
                                                   // discovery can become Available; an Available
                                                   // target keeps its state.
                                                   if (target.State == DeviceInfo.DeviceState.UnSupported)
                                                   {
                                                       // Reconvert since init time driver isn't complete.
                                                       DeviceInfo newTarget = CreateUsbDevice(device);
                                                       target.State = newTarget.State;
                                                   }
                                                   mre.Set();
                                               }
                                           });

                                    // The returned task is not awaited; the polling loop runs in
                                    // the background until the finally block cancels its token.
                                    usbDeviceEnumerator.EnumerateDevices(cancelTokenSource.Token);
                                    // Blocks the worker thread until the device is matched or
                                    // VALIDATION_WAITTIME elapses; the wait result is not used,
                                    // and bFound decides the return value.
                                    mre.WaitOne(VALIDATION_WAITTIME);

                                    return bFound;
                                }
                            }
                            finally
                            {
                                // Cancelling here ends the temporary polling loop at its next
                                // delay or loop check.
                                cancelTokenSource.Cancel();
                            }
                        }
                    }
                    return false;
                }).ConfigureAwait(false);
            }
            return false;
        }


        // Helper (Mainly for Unit Test)
        protected virtual ZenreNiaDeviceEnumerator CreateNetworkDeviceEnumerator(List<string> searchAddresses, ZenreNiaDeviceEnumerator.ZenreNiaDeviceFoundCallback callback)
        {
            // The third constructor argument is always false here.
            return new ZenreNiaDeviceEnumerator(searchAddresses, callback, false);
        }
        /// <summary>
        /// Returns an SNMP client that UpdateDeviceInfo disposes through its using block.
        /// </summary>
        protected virtual BrSnmpClient CreateSnmpClient()
        {
            return new ZenreNiaSnmpClient();
        }
        /// <summary>
        /// Delegates to the static check on the network enumerator; a subclass can override this to
        /// avoid real network access.
        /// </summary>
        protected virtual bool ValidateUniqueDeviceConnection(string ipAddress, string nodeName, List<string> allNICMacAddresses, out string targetIP)
        {
            return ZenreNiaDeviceEnumerator.ValidateUniqueDeviceConnection(ipAddress, nodeName, allNICMacAddresses, out targetIP);
        }
        protected virtual BrOID CreateOIDObject(BrSnmpClient client)
        {
            return new BrOID(client);
        }
        /// <summary>
        /// Start and UpdateDeviceInfo both build their USB enumerators through this method, so an
        /// override affects both.
        /// </summary>
        protected virtual UsbDeviceEnumerator CreateUsbDeviceEnumerator(List<BrVendor> vendors, UsbDeviceEnumerator.UsbDeviceFoundCallback callback)
        {
            return new UsbDeviceEnumerator(vendors, callback);
        }

        /// <summary>
        /// Converts each host address to its string form, skipping entries whose HostAddress is
        /// null; a null input list gives an empty list, never null.
        /// </summary>
        private static List<string> GetHostAddresses(List<DiscoveryAddress> discoveryAddress)
        {
            List<string> list = new List<string>();
            if (discoveryAddress != null)
            {
                foreach (DiscoveryAddress address in discoveryAddress)
                {
                    if (address.HostAddress != null)
                    {
                        list.Add(address.HostAddress.ToString());
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Every network find is reported with a default DiscoveryResult; there is no repeat
        /// filtering here as there is for USB.
        /// </summary>
        private void NetworkDeviceCallback(ZenreNiaDeviceInfo device)
        {
            if (_callback != null)
            {
                _callback.DeviceDiscoverCallback(new DiscoveryResult(), CreateNetworkDevice(device));
            }
        }

        /// <summary>
        /// The DeviceInfo is built for every find, but only new and changed devices are reported;
        /// CompletelySame finds produce no callback.
        /// </summary>
        private void UsbDeviceCallback(UsbDeviceInfo device, UsbDeviceEnumerator.DiscoveredDeviceState state)
        {
            if (_callback != null)
            {
                DeviceInfo usbDevice = CreateUsbDevice(device);

                if (state == UsbDeviceEnumerator.DiscoveredDeviceState.FirstDiscovered)
                {
                    _callback.DeviceDiscoverCallback(new DiscoveryResult(), usbDevice);
                }
                else if (state == UsbDeviceEnumerator.DiscoveredDeviceState.InformationUpdated)
                {
                    // A changed device is reported with SuccessDeviceStatusUpdated so the receiver
                    // can tell it from a first sighting.
                    _callback.DeviceDiscoverCallback(
                        new DiscoveryResult { State = DiscoveryState.SuccessDeviceStatusUpdated },
                        usbDevice);
                }
            }
        }

        /// <summary>
        /// Builds a DeviceInfo from a network find; network devices are always marked Available,
        /// with no driver check.
        /// </summary>
        internal static DeviceInfo CreateNetworkDevice(ZenreNiaDeviceInfo info)
        {
            DeviceInfo device = new DeviceInfo();

            // Device information
            device.ModelName = info.ModelName;
            device.VendorName = info.VendorName;
            device.SerialNumber = info.SerialNumber;

            // Connection Information
            device.ConnectionInfo = new DeviceConnectionInfo();
            device.ConnectionInfo.Interface = ConnectionType.Network;
            device.ConnectionInfo.Location = info.Location;
            device.ConnectionInfo.IPAddress = info.IPAddress;
            device.ConnectionInfo.NodeName = info.NodeName;
            device.ConnectionInfo.MACAddress = info.MACAddress;
            // Falls back to a one-element list holding the primary MAC when the device reports
            // none; for example, a null or empty list becomes a list with just info.MACAddress.
            device.ConnectionInfo.AllNICMACAddresses = (info.AllNICMacAddresses != null && info.AllNICMacAddresses.Count > 0) ? info.AllNICMacAddresses : new List<string> { info.MACAddress };

            // Device Category
            switch (info.PrinterType)
            {
                case BrPrinterModelType.PRINT_LED:
                case BrPrinterModelType.PRINT_LASER:
                    device.Category = DeviceCategory.LaserOrLED;
                    break;
                case BrPrinterModelType.PRINT_INKJET:
                    device.Category = DeviceCategory.Inkjet;
                    break;
                // No print engine: a network scanner.
                case BrPrinterModelType.UNKNOWN:
                    device.Category = DeviceCategory.DocumentScanner;
                    break;
                default:
                    device.Category = DeviceCategory.Unclassified;
                    break;
            }

            // Support function
            if (info.PrintSupport)
            {
                // Multifunction models (printing and scanning) advertise MultifunctionPrint in place of
                // Print, never both.
                if (info.ScanSupport)
                {
                    device.SupportedFunctions.Add(SupportFunction.MultifunctionPrint);
                }
                else
                {
                    device.SupportedFunctions.Add(SupportFunction.Print);
                }
            }
            if (info.ScanSupport)
            {
                device.SupportedFunctions.Add(SupportFunction.Scan);
            }
            if (info.QueryControlSupport)
            {
                device.SupportedFunctions.Add(SupportFunction.DeviceStatus);
            }
            if (info.FaxSupport)
            {
                device.SupportedFunctions.Add(SupportFunction.Fax);
            }
            if (info.DataControlSupport)
            {
                device.SupportedFunctions.Add(SupportFunction.Notification);
            }
            if (info.WorkflowSupport)
            {
                device.SupportedFunctions.Add(SupportFunction.Workflow);
            }

            // Device State
            device.State = DeviceInfo.DeviceState.Available;

            return device;
        }

        /// <summary>
        /// Builds a DeviceInfo from a USB find. Unlike the network path, print and scan support
        /// give Print and Scan separately, and the state depends on whether the needed drivers are
        /// installed.
        /// </summary>
        internal static DeviceInfo CreateUsbDevice(UsbDeviceInfo info)
        {
            DeviceInfo device = new DeviceInfo();

            // Device information
            device.ModelName = info.ModelName;
            device.VendorName = info.VendorName;
            // When the device reports no vendor name, the USB vendor ID is looked up instead,
            // giving for example "HP" for a known ID or an empty string for an unknown one.
            if (string.IsNullOrEmpty(device.VendorName))
            {
                device.VendorName = UsbDeviceEnumerator.GetUsbVendorName((UInt16)info.VendorID);
            }
            device.SerialNumber = info.SerialNumber;

            // Connection Information
            device.ConnectionInfo = new DeviceConnectionInfo();
            device.ConnectionInfo.Interface = ConnectionType.USB;
            device.ConnectionInfo.Location = info.Location;
            device.ConnectionInfo.VendorID = info.VendorID;
            device.ConnectionInfo.ProductID = info.ProductID;

            // Device Category
            switch (info.DeviceType)
            {
                case BrUsbDeviceType.InkjetPrinterMFC:
                    device.Category = DeviceCategory.Inkjet;
                    break;
                case BrUsbDeviceType.ThermalPrinter:
                    device.Category = DeviceCategory.Thermal;
                    break;
                case BrUsbDeviceType.DocumentScanner:
                    device.Category = DeviceCategory.DocumentScanner;
                    break;
                case BrUsbDeviceType.LaserOrLEDPrinterMFC:
                    device.Category = DeviceCategory.LaserOrLED;
                    break;
                case BrUsbDeviceType.Unknown:
                    device.Category = DeviceCategory.Unclassified;
                    break;
                default:
                    break;
            }

            // Support function
            bool needDriverInstall = false;
            if (info.PrintSupport)
            {
                device.SupportedFunctions.Add(SupportFunction.Print);
                if (!info.PrinterDriverInstalled)
                {
                    needDriverInstall = true;
                }
            }
            if (info.ScanSupport)
            {
                device.SupportedFunctions.Add(SupportFunction.Scan);
                if (!info.ScannerDriverInstalled)
                {
                    needDriverInstall = true;
                }
            }
            if (info.WorkflowSupport)
            {
                device.SupportedFunctions.Add(SupportFunction.Workflow);
            }
            // DeviceStatus is added for every USB device, whatever else it supports.
            device.SupportedFunctions.Add(SupportFunction.DeviceStatus);

            // Device State
            device.State = needDriverInstall ? DeviceInfo.DeviceState.UnSupported : DeviceInfo.DeviceState.Available;

            return device;
        }
    }
}
