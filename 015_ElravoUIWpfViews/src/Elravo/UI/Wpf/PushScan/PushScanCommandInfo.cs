/*
 * Parses a push-scan command string holding /StiEvent: and /StiDevice: options into a scan key
 * type and a device capability record, and can then build default push-scan settings for that
 * device. The constructor maps the event GUID to a ScanKeyType and resolves the device ID through
 * the subkeys under a registry root whose DeviceID matches it. From those subkeys it reads USB
 * vendor and product IDs, or a network node name or IP address. That identity is matched first
 * against the device manager's history list and, failing that, against a live device search that
 * waits at most ten seconds. Settings are built only by a separate call after construction, from
 * the device's scan capability and the default setting service.
 */
using Google.ProtocolBuffers;
using Microsoft.Win32;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Messaging;
using Elravo.Common.Log;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.Device;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.Scan.ContextItems;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using IconRendererResource = Elravo.Libraries.Shared.DeviceIcon;

namespace Elravo.UI.Wpf.PushScan
{
    /// <summary>
    /// Class of the data of Push scan command.
    /// </summary>
    public class PushScanCommandInfo
    {
        /// <summary>
        /// Option prefixes looked for at the start of each token of the command string; GetID takes
        /// the text after the colon as the value.
        /// </summary>
        private const string stiEventOption = @"/StiEvent:";
        private const string stiDeviceOption = @"/StiDevice:";

        /// <summary>
        /// Event GUIDs in lowercase, each mapped to one ScanKeyType by ConvertStringToScanKeyType;
        /// they must stay lowercase because the incoming GUID is lowered before the switch compares
        /// it.
        /// </summary>
        private const string imageGuid = @"{a6c5a715-8c6e-11d2-977a-0000f87a926f}";
        private const string fileGuid  = @"{fc4767c1-c8b3-48a2-9cfa-2e90cb3d3590}";
        private const string ocrGuid   = @"{9d095b89-37d6-4877-afed-62a297dc6dbe}";
        private const string emailGuid = @"{c686dcee-54f2-419e-9a27-2fc7f2e98f9e}";

        private const string registryDevicesParentKey = @"SYSTEM\CurrentControlSet\Control\Class\";
        private const string registryUsbFlags         = @"SYSTEM\CurrentControlSet\Control\usbflags";

        /// <summary>
        /// Value names read from each matching device subkey: MatchingDeviceId decides USB versus
        /// network, and for network devices the node name or IP address is read from its DeviceData
        /// subkey.
        /// </summary>
        private const string resistryValueNameMatchingDeviceId = "MatchingDeviceId";
        private const string registryKeyDeviceData = @"\DeviceData";
        private const string registryValueNameNodeName = "DeviceNodeName";
        private const string registryValueNameIpAddr   = @"DeviceIpAddr";
        
        /// <summary>
        /// Lowercase tokens searched for in MatchingDeviceId; the checks are case-sensitive, so a
        /// value written as "USB" or "VID_" does not match them.
        /// </summary>
        private const string matchingDeviceIdUsb = @"usb";
        private const string matchingDeviceIdVid = @"vid_";
        private const string matchingDeviceIdPid = @"pid_";

        /// <summary>
        /// Value under each subkey of the root key that is compared, ignoring case, with the device
        /// ID from the command.
        /// </summary>
        private const string registryValueNameDeviceId = @"DeviceID";

        /// <summary>
        /// Root key whose subkeys are enumerated to find the entries for the device ID.
        /// </summary>
        private const string registryImageRootKey = @"SYSTEM\CurrentControlSet\Control\Class\{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}";
        /// <summary>
        /// Values under the usbflags key read by IsHWSerialIgnoredOnEnvironment; the format yields
        /// one name per vendor/product pair.
        /// </summary>
        private const string registryValueNameGlobalSer = @"GlobalDisableSerNumGen";
        private const string registryValueNameIndivisualSerFormat = @"IgnoreHWSerNum{0:X4}{1:X4}";

        /// <summary>
        /// Set by the constructor; with this class's lookup it is never null after construction
        /// succeeds, because the lookup throws instead of returning null.
        /// </summary>
        public DeviceInfoCapability DeviceInfo { get; private set; }
        /// <summary>
        /// Stays null until CreateDeviceDefaultPushScanSettingInfo() is called, and is set to null
        /// if that call fails.
        /// </summary>
        public PushScanSettingInfo DeviceDefaultPushScanSettingInfo { get; private set; }
        /// <summary>
        /// Scan key chosen from the event GUID in the constructor.
        /// </summary>
        public PushScanSettingInfo.Types.ScanKeyType Event { get; private set; }


        /// <summary>
        /// PushScanCommandInfo class.
        /// </summary>
        /// <param name="pushScanEventCommandOption">Command string from WIA Driver</param>
        public PushScanCommandInfo(string pushScanEventCommandOption)
        {
            // Log calls here and throughout are waited on with Wait(), so the constructor blocks
            // until each entry is written.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Begin, "CommandOption", TraceDumpLevel.Information, null, LogOutput.ObjectContainer(pushScanEventCommandOption)).Wait();
            // Tokens are split on spaces and commas, e.g. "/StiDevice:{X}\0001 /StiEvent:{Y}"
            // gives two tokens; a value that contains a space or comma is cut at that character.
            string[] para = pushScanEventCommandOption.Split(new[] { ' ', ',' });
            // Fewer than two tokens cannot hold both options, so the command is rejected at once.
            if (para.Length < 2)
            {
                throw new ArgumentException("Bad command params.");
            }

            string eventGuid = null;
            string deviceID  = null;

            // Tokens without either prefix are ignored; if an option appears more than once, the
            // last one wins.
            foreach (string item in para)
            {
                if (item.StartsWith(stiEventOption))
                {
                    eventGuid = GetID(item, ':');
                }
                else if (item.StartsWith(stiDeviceOption))
                {
                    deviceID = GetID(item, ':');
                }
            }

            // Both options are required; a missing one ends construction with ArgumentException,
            // as a malformed one already does inside GetID.
            if (eventGuid == null || deviceID == null)
            {
                throw new ArgumentException("Bad command params.");
            }
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Begin, "eventGuid/deviceId", TraceDumpLevel.Information, null, LogOutput.ObjectContainer(eventGuid, deviceID)).Wait();

            // The event is resolved before the device, so an unknown event GUID throws before any
            // registry or device lookup runs.
            this.Event = ConvertStringToScanKeyType(eventGuid);
            // ConvertStringToDeviceInfoCapability is virtual and called from the constructor, so
            // an override in a derived class runs before that class's own constructor body.
            this.DeviceInfo = ConvertStringToDeviceInfoCapability(deviceID);
        }

        /// <summary>
        /// Must be called after construction to fill DeviceDefaultPushScanSettingInfo for
        /// DeviceInfo, since the constructor leaves it unset.
        /// </summary>
        public void CreateDeviceDefaultPushScanSettingInfo()
        {
            this.DeviceDefaultPushScanSettingInfo = CreateDeviceDefaultPushScanSettingInfo(this.DeviceInfo);
        }

        /// <summary>
        /// Only wraps the constructor, so it throws the same exceptions.
        /// </summary>
        public static PushScanCommandInfo GetPushScanCommandInfo(string pushScanEventCommandOption)
        {
            return new PushScanCommandInfo(pushScanEventCommandOption);
        }

        /// <summary>
        /// Returns the text between the first and second separator, e.g. "/StiEvent:{Y}" with ':'
        /// gives "{Y}" and "vid_1a2b" with '_' gives "1a2b"; anything after a second separator is
        /// dropped.
        /// </summary>
        private static string GetID(string param, char separator)
        {
            string[] part = param?.Split(separator);
            // A null parameter or one without the separator is a malformed option and throws
            // ArgumentException.
            if (part == null || part.Length < 2)
            {
                throw new ArgumentException("Bad command params.");
            }

            return part[1];
        }

        /// <summary>
        /// Matches case-insensitively by lowering first, e.g. an uppercase form of imageGuid
        /// returns ScanKeyType.image; any other GUID throws ArgumentException.
        /// </summary>
        private PushScanSettingInfo.Types.ScanKeyType ConvertStringToScanKeyType(string eventGuid)
        {
            eventGuid = eventGuid.ToLower();
            switch (eventGuid)
            {
                case PushScanCommandInfo.imageGuid:
                    return PushScanSettingInfo.Types.ScanKeyType.image;
                case PushScanCommandInfo.fileGuid :
                    return PushScanSettingInfo.Types.ScanKeyType.file;
                case PushScanCommandInfo.ocrGuid  :
                    return PushScanSettingInfo.Types.ScanKeyType.ocr;
                case PushScanCommandInfo.emailGuid:
                    return PushScanSettingInfo.Types.ScanKeyType.email;
                default:
                    throw new ArgumentException("Unknown push scan event.");
            }
        }

        /// <summary>
        /// Returns the first subkey of the root key whose DeviceID matches, ignoring case,
        /// disposing the non-matching ones on the way; the caller owns the returned key and must
        /// dispose it. Returns null when none matches.
        /// </summary>
        static private RegistryKey FindRegKeyWithImagingRootQuery(string deviceId)
        {
            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(registryImageRootKey, false))
            {
                foreach (string keyName in registry.GetSubKeyNames())
                {
                    RegistryKey current = registry.OpenSubKey(keyName);
                    if (current != null)
                    {
                        string deviceId2 = current.GetValue(registryValueNameDeviceId) as string;
                        if (deviceId.Equals(deviceId2, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return current;
                        }
                        else
                        {
                            current.Dispose();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Collects every subkey whose DeviceID matches, ignoring case, so that each entry for one
        /// device can be tried later. Matching keys stay open and the caller must dispose them; the
        /// rest are disposed here.
        /// </summary>
        static private List<RegistryKey> GetTargetCandidates(string deviceID)
        {
            List<RegistryKey> keylist = new List<RegistryKey>();
            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(registryImageRootKey, false))
            {
                foreach (string keyName in registry.GetSubKeyNames())
                {
                    // A subkey that cannot be opened or read is skipped, so one bad entry does not
                    // stop the scan.
                    try
                    {
                        RegistryKey current = registry.OpenSubKey(keyName);
                        if (current != null)
                        {
                            string deviceId2 = current.GetValue(registryValueNameDeviceId) as string;
                            if (deviceID.Equals(deviceId2, StringComparison.InvariantCultureIgnoreCase))
                            {
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "Registry Key for WIA Device", TraceDumpLevel.Verbose, null, LogOutput.ObjectContainer(current.ToString())).Wait();
                                keylist.Add(current);
                            }
                            else
                            {
                                current.Dispose();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // ignore.
                    }
                }
            }

            return keylist;
        }

        /// <summary>
        /// Reports whether USB serial numbers are set to be ignored, either globally or for this
        /// vendor/product pair. Each flag counts only when it is a binary value whose first byte is
        /// 1; a value stored as another registry type reads as null and counts as not set.
        /// </summary>
        static private bool IsHWSerialIgnoredOnEnvironment(int vendorID, int productID)
        {
            using (RegistryKey usbFlagKey = Registry.LocalMachine.OpenSubKey(registryUsbFlags, false))
            {
                byte[] gDisableSerNumGen = usbFlagKey.GetValue(registryValueNameGlobalSer) as byte[];
                if (gDisableSerNumGen != null && gDisableSerNumGen.Length > 0 && gDisableSerNumGen[0] == 1)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "GlobalDisableSerNumGen is set", TraceDumpLevel.Verbose).Wait();
                    return true;
                }

                // Builds the per-device value name from four-digit uppercase hex, e.g. vendor 6699
                // and product 195 give "IgnoreHWSerNum1A2B00C3".
                string keyStr = string.Format(registryValueNameIndivisualSerFormat, vendorID, productID);
                byte[] vidPidSerial = usbFlagKey.GetValue(keyStr) as byte[];
                if (vidPidSerial != null && vidPidSerial.Length > 0 && vidPidSerial[0] == 1)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, keyStr + " is set", TraceDumpLevel.Verbose).Wait();
                    return true;
                }
            }

            return false;

        }


        /// <summary>
        /// Tries each matching registry entry in turn and returns the first capability found. Any
        /// failure, including no matching entry or no entry resolving, is logged with the device ID
        /// and thrown again, and the end entry is logged in every case.
        /// </summary>
        protected virtual DeviceInfoCapability ConvertStringToDeviceInfoCapability(string deviceId)
        {
            try
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Begin, "PushScanCommandInfo", TraceDumpLevel.Information).Wait();
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "DeviceID of WIA Device", TraceDumpLevel.Verbose, null, LogOutput.ObjectContainer(deviceId)).Wait();
                // An empty list means no registry entry carries this device ID, which is reported
                // as an installation problem.
                List<RegistryKey> keylist = GetTargetCandidates(deviceId);
                if (keylist.Count == 0)
                {
                    throw new ArgumentException("Specified device has not been found in this PC. Please check if driver installation is successfully complete.");
                }

                // The inner finally disposes every candidate key, whether a capability is returned
                // or an exception escapes.
                try
                {
                    foreach (RegistryKey current in keylist)
                    {
                        // MatchingDeviceId chooses the path: a value containing "usb" is treated
                        // as USB, and anything else, including a missing value, as network.
                        string path = current.GetValue(resistryValueNameMatchingDeviceId) as string;
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "Registry Value of MatchingDeviceId", TraceDumpLevel.Verbose, null, LogOutput.ObjectContainer(path)).Wait();
                        // -1 and the empty name are placeholders for the identity that the chosen
                        // branch does not fill.
                        int vid = -1;
                        int pid = -1;
                        string searchNodeName = "";

                        bool usb = false;
                        bool network = false;

                        if (!string.IsNullOrEmpty(path) && path.Contains(matchingDeviceIdUsb))
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "Check USB Device", TraceDumpLevel.Verbose).Wait();
                            usb = true;
                            // Splits the hardware ID into parts, e.g. "usb\vid_1a2b&pid_00c3"
                            // gives "usb", "vid_1a2b" and "pid_00c3".
                            string[] nameValue = path.Split('&', '\\');
                            string vidStr = null;
                            string pidStr = null;

                            foreach (string param in nameValue)
                            {
                                if (param.StartsWith(PushScanCommandInfo.matchingDeviceIdVid))
                                {
                                    vidStr = GetID(param, '_');
                                }
                                else if (param.StartsWith(PushScanCommandInfo.matchingDeviceIdPid))
                                {
                                    pidStr = GetID(param, '_');
                                }
                            }

                            // A USB entry without both IDs cannot be matched, so the next
                            // candidate is tried.
                            if (vidStr == null || pidStr == null)
                            {
                                continue;
                            }
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "Vendor ID/Product ID", TraceDumpLevel.Verbose, null, LogOutput.ObjectContainer(vidStr, pidStr)).Wait();

                            
                            // IDs are parsed as hex, e.g. "1a2b" becomes 6699 and "00c3" becomes
                            // 195; text that is not hex throws, which ends the whole lookup
                            // through the outer catch.
                            vid = int.Parse(vidStr, NumberStyles.AllowHexSpecifier);
                            pid = int.Parse(pidStr, NumberStyles.AllowHexSpecifier);
                        }
                        else
                        {
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "Check Network Device", TraceDumpLevel.Verbose).Wait();
                            network = true;
                            // For network entries the node name is preferred and the IP address is
                            // the fallback; an entry with neither is skipped.
                            using (RegistryKey deviceDataKey = current.OpenSubKey("DeviceData"))
                            {
                                searchNodeName = deviceDataKey.GetValue(registryValueNameNodeName) as string;
                                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "Registry Value of DeviceNodeName", TraceDumpLevel.Verbose, null, LogOutput.ObjectContainer(searchNodeName)).Wait();
                                if (string.IsNullOrEmpty(searchNodeName))
                                {
                                    searchNodeName = deviceDataKey.GetValue(registryValueNameIpAddr) as string;
                                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "Registry Value of DeviceIpAddr", TraceDumpLevel.Verbose, null, LogOutput.ObjectContainer(searchNodeName)).Wait();
                                    if (string.IsNullOrEmpty(searchNodeName))
                                    {
                                        continue;
                                    }
                                }
                            }
                        }

                        // Find from deviceList
                        DeviceInfoCapability capability = null;
                        // In the history, network entries match when their node name or IP address
                        // equals the registry value, and USB entries match on vendor and product
                        // ID; the first match ends the loop.
                        foreach (DeviceContext devInfo in ApplicationService.Instance.DeviceManager.DeviceHistoryList)
                        {
                            var cap = devInfo.DeviceInfoCapability;
                            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, "DeviceInfoCapability", TraceDumpLevel.Verbose, null, LogOutput.ObjectContainer(cap)).Wait();
                            if (cap.ConnectionInfo.Interface == ConnectionType.CONNECTION_TYPE_NETWORK)
                            {
                                if (string.Equals(cap.ConnectionInfo.NodeName, searchNodeName) || string.Equals(cap.ConnectionInfo.IpAddress, searchNodeName))
                                {
                                    capability = cap;
                                    break;
                                }
                            }
                            else if (cap.ConnectionInfo.Interface == ConnectionType.CONNECTION_TYPE_USB)
                            {
                                if (cap.ConnectionInfo.VendorId == vid && cap.ConnectionInfo.ProductId == pid)
                                {
                                    // When serial numbers are ignored, only the history entry
                                    // whose UniqueId equals the current device's is accepted;
                                    // without a current device the entry is skipped and the loop
                                    // goes on.
                                    if (IsHWSerialIgnoredOnEnvironment(vid, pid))
                                    {
                                        DeviceContext devCtx = ApplicationService.Instance.DeviceManager.CurrentDevice;
                                        if (devCtx == null)
                                        {
                                            continue;
                                        }
                                        DeviceInfoCapability cur = devCtx.DeviceInfoCapability;
                                        if (!string.Equals(cap.UniqueId, cur.UniqueId))
                                        {
                                            continue;
                                        }
                                        capability = cap;
                                        break;
                                    }
                                    else
                                    {
                                        capability = cap;
                                        break;
                                    }
                                }
                            }
                        }

                        // Not found in history.
                        if (capability == null)
                        {
                            // Falls back to a live device search when the history gives no match;
                            // a null result moves on to the next registry candidate.
                            capability = GetDeviceInfoByDeviceSearch(vid, pid, searchNodeName, usb, network);
                        }

                        if (capability != null)
                        {
                            return capability;
                        }
                    }
                }
                finally
                {
                    foreach (RegistryKey current in keylist)
                    {
                        current.Dispose();
                    }
                }

                // Reached only when every candidate was skipped or resolved to null.
                throw new ArgumentException("Not supported device id. Cannot get the connection information.");
            }
            catch (Exception ex)
            {
                // The exception is logged with the device ID, then thrown again to the
                // constructor's caller.
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, $"Exception with Device ID : {deviceId}", TraceDumpLevels.HighLevelError, null, LogOutput.ObjectContainer(ex)).Wait();
                throw ex;
            }
            finally
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.End, "PushScanCommandInfo", TraceDumpLevel.Information).Wait();
            }
        }

        /// <summary>
        /// Searches on the requested interfaces, and for network also on the hint's resolved
        /// addresses, then takes the first acceptable result: for USB it must match both IDs,
        /// otherwise any result is taken. Returns null on timeout or on any exception, which is
        /// logged.
        /// </summary>
        static private DeviceInfoCapability GetDeviceInfoByDeviceSearch(int vidInt, int pidInt, string hint, bool isPushScanRequestedViaUSB, bool isPushScanRequestedViaNetwork)
        {
            try
            {
                DeviceInfoCapability retDevInfo = null;
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Arrive, " No device info in history", TraceDumpLevel.Information).Wait();
                RDI.RegisterType<Libraries.Common.Device.IDeviceIcon, IconRendererResource>();
                using (DeviceSearcher searcher = new DeviceSearcher())
                {
                    using (ManualResetEventSlim waiter = new ManualResetEventSlim(false))
                    {
                        // An empty hint is passed as null so that no DNS resolution is tried;
                        // status callbacks are ignored.
                        searcher.Start(CreateDiscoveryCondition(isPushScanRequestedViaUSB, isPushScanRequestedViaNetwork, string.IsNullOrEmpty(hint) ? null : hint, true), 
                            (st) => { return; },
                            (result) =>
                            {
                                if (isPushScanRequestedViaUSB)
                                {
                                    if (result.DeviceInfoCapability.ConnectionInfo.VendorId == vidInt && result.DeviceInfoCapability.ConnectionInfo.ProductId == pidInt)
                                    {
                                        retDevInfo = result.DeviceInfoCapability;
                                        waiter.Set();
                                    }
                                }
                                else
                                {
                                    retDevInfo = result.DeviceInfoCapability;
                                    waiter.Set();
                                }
                            },
                        true);
                        // Blocks for at most 10000 ms; if no result was accepted by then,
                        // retDevInfo is still null and null is returned. The searcher is disposed
                        // when the using blocks end.
                        waiter.Wait(10000);
                    }
                }
                return retDevInfo;
            }
            catch (Exception ex)
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, $"Unexpected exceptiopn {ex.ToString()}", TraceDumpLevels.HighLevelError).Wait();
                return null;
            }
        }

        /// <summary>
        /// Builds the discovery condition: icon fetching, the interfaces chosen by the flags, and
        /// search addresses resolved from the node name.
        /// </summary>
        static private DiscoverCondition CreateDiscoveryCondition(bool usb, bool network, string searchNodeName = null, bool enableFetchIconData = false)
        {
            DiscoverCondition.Builder b = DiscoverCondition.CreateBuilder();
            b.SetEnableFetchDeviceIcon(enableFetchIconData);
            if (usb)
            {
                b.AddInterface(ConnectionType.CONNECTION_TYPE_USB);
            }

            if (network)
            {
                b.AddInterface(ConnectionType.CONNECTION_TYPE_NETWORK);
            }

            // Only IPv4 addresses from the DNS lookup are added; if resolution throws, the
            // condition is built without addresses and the search still runs on the chosen
            // interfaces.
            if (searchNodeName != null)
            {
                try
                {
                    // Resolve Address from nodeName
                    foreach (IPAddress ipaddr in Dns.GetHostEntry(searchNodeName).AddressList)
                    {
                        if (ipaddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            b.AddSearchAddresses(ipaddr.ToString());
                        }
                    }
                }
                catch
                {
                    // Ignore.
                }
            }

            return b.Build();
        }

        /// <summary>
        /// Returns null for a null device, a null capability or any exception, which is logged;
        /// otherwise builds settings from the device's scan capability.
        /// </summary>
        private PushScanSettingInfo CreateDeviceDefaultPushScanSettingInfo(DeviceInfoCapability deviceInfo)
        {
            try
            {
                if (deviceInfo != null)
                {
                    using (ScanProvider provider = new ScanProvider(deviceInfo))
                    {
                        // The capability request is waited on synchronously through Result.
                        ScanCapability capability = provider?.GetScanCapability()?.Result;
                        if (capability != null)
                        {
                            DefaultSettingService service = new DefaultSettingService();

                            ScanParam.Builder scanParam;
                            // More than one default color tone selects the MENUOFFICE preset,
                            // otherwise NORMAL; both use flatbed mode.
                            if(capability.ColorToneDefaultCount > 1)
                            {
                                scanParam = service.GetDefaultScanSettings(deviceInfo, new LocalizeService(), capability, 
                                                                           PresetSettingType.MENUOFFICE, ScanMode.FLATBED).ToBuilder();
                            }
                            else
                            {
                                scanParam = service.GetDefaultScanSettings(deviceInfo, new LocalizeService(), capability,
                                                                           PresetSettingType.NORMAL, ScanMode.FLATBED).ToBuilder();
                            }

                            // Marks the scan parameters as a push scan before they become the key
                            // setting list.
                            scanParam.SetIsPushScan(true);

                            // Builds settings with IsSetPushScan true, then fills their key
                            // setting list from the scan parameters, capability and device; the
                            // value returned by that last call is the result.
                            var returnVal = PushScanSettingInfo.CreateBuilder()
                                                               .SetIsSetPushScan(true)
                                                               .Build()
                                                               .SetScanKeySettingList(scanParam.Build(), capability, deviceInfo);
                            return returnVal;
                        }

                        return null;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Error, $"Unhandled exception {ex.ToString()}", TraceDumpLevels.HighLevelError).Wait();
                return null;
            }
        }
    }
}
