/*
 * Discovers SNMP-answering devices on the host's IPv4 networks and checks whether a known device
 * is still reachable. EnumerateDevices runs one task per local interface, and each task repeatedly
 * sends a five-MIB SNMP GET to every search address and parses the replies into
 * ZenreNiaDeviceInfo. Each reply from an address not yet reported goes to
 * ComplementNetworkDeviceInfo. That method queries shared OID objects one device at a time under
 * _oidLock, invokes the callback only if all required OIDs answered, and then marks the address
 * discovered. The static Validate methods try a resolved node name and then a stored address, and
 * the MAC variant finally runs a short broadcast enumeration.
 */
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.DeviceControl.BrOID;
using Norvirex.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.Connection.Network
{
    /// <summary>
    /// An instance holds one set of search addresses and one callback. The discovered-address list
    /// is never cleared, so the same instance does not report a device twice.
    /// </summary>
    public class ZenreNiaDeviceEnumerator
    {
        /// <summary>
        /// Standard SNMP agent port; every discovery request is sent to this port on each search
        /// address.
        /// </summary>
        private const int PORT_SNMP = 161;
        /// <summary>
        /// This value is in milliseconds and has two uses: it is the pause after each search
        /// address in the send loop, and it is the timeout argument passed to every EvaluateOIDs
        /// call alongside the argument 3.
        /// </summary>
        private const int TASK_WAIT_TIME = 1000;
        /// <summary>
        /// Default receive timeout in milliseconds for each interface socket. An instance can lower
        /// it through _receive_wait_time, as FindMatchingDeviceWithSpecifiedMACAddresses does with
        /// 5000.
        /// </summary>
        private const int RECEIVE_WAIT_TIME = 10000;

        /// <summary>
        /// Request ID for each outgoing discovery packet, read and incremented once per send; all
        /// interface tasks of one enumeration draw from this single counter.
        /// </summary>
        private int _requestID = 0;

        /// <summary>
        /// Invoked from ComplementNetworkDeviceInfo, on a thread-pool thread, once for each device
        /// whose required OIDs all answered.
        /// </summary>
        public delegate void ZenreNiaDeviceFoundCallback(
            ZenreNiaDeviceInfo deviceInfo);

        private ZenreNiaDeviceFoundCallback _callback;

        /// <summary>
        /// One query object of each kind serves every device. The values read after EvaluateOIDs
        /// belong to whichever device was evaluated last, so evaluation and reading must not
        /// interleave between devices.
        /// </summary>
        private OID_PrintEngineType _oidPrintEngineType = new OID_PrintEngineType();
        private OID_ScanSupport _oidScanSupport = new OID_ScanSupport();
        private OID_FaxSupport _oidFaxSupport = new OID_FaxSupport();
        private OID_PhoenixSupport _oidPhoenixSupport = new OID_PhoenixSupport();
        private OID_PhoenixVersion _oidPhoenixVersion = new OID_PhoenixVersion();
        private OID_PhoenixCapabilityType _oidPhoenixCapabilityType = new OID_PhoenixCapabilityType();
        private OID_PhoenixCapabilityStatus _oidPhoenixCapabilityStatus = new OID_PhoenixCapabilityStatus();
        private OID_NodeName _oidNodeName = new OID_NodeName();
        private OID_Location _oidLocation = new OID_Location();
        private OID_VendorName _oidVendorName = new OID_VendorName();
        private OID_LanMac _oidLanMac = new OID_LanMac();
        private OID_WlanMac _oidWlanMac = new OID_WlanMac();
        private OID_WidiMac _oidWidiMac = new OID_WidiMac();
        private OID_DeviceID _oidDeviceID = new OID_DeviceID();
        private OID_PCAppWorkflowSupport _oidWorkflowSupport = new OID_PCAppWorkflowSupport();
        private OID_BOCSupport _oidBOCSupport = new OID_BOCSupport();

        /// <summary>
        /// Holds the IP strings already handed to the callback; replies from these addresses are
        /// ignored. Every interface task reads the list and every completion adds to it, so all
        /// access goes through _lockObj.
        /// </summary>
        private List<string> _discoveredAddresses;
        /// <summary>
        /// Set once at construction by ParseIPAddresses; each interface task cycles through this
        /// list in order.
        /// </summary>
        private List<BrIPAddress> _searchAddresses;
        /// <summary>
        /// Per-instance receive timeout, applied to each socket when its task starts. It is
        /// private, but the static MAC search sets it through an object initializer.
        /// </summary>
        private int _receive_wait_time = RECEIVE_WAIT_TIME;
        private object _lockObj = new object();
        /// <summary>
        /// Kept separate from _lockObj, so the discovered-address checks in the receive loops are
        /// not blocked while one device is being queried.
        /// </summary>
        private object _oidLock = new object();

        /// <summary>
        /// searchAddresses may be null. alwaysIncludeBroadcast adds the broadcast targets even when
        /// explicit addresses were given.
        /// </summary>
        public ZenreNiaDeviceEnumerator(
            List<string> searchAddresses,
            ZenreNiaDeviceFoundCallback callback,
            bool alwaysIncludeBroadcast = false)
        {
            _searchAddresses =
                ParseIPAddresses(searchAddresses, alwaysIncludeBroadcast);
            _callback = callback;
            _discoveredAddresses = new List<string>();
        }

        private bool IsAlreadyDiscoveredAddress(string ipAddress)
        {
            lock (_lockObj)
            {
                return _discoveredAddresses.Contains(ipAddress);
            }
        }

        /// <summary>
        /// Called only after the callback has run, so an address counts as discovered only once its
        /// report has been delivered.
        /// </summary>
        private void AddAsDiscoveredAddress(string ipAddress)
        {
            lock (_lockObj)
            {
                _discoveredAddresses.Add(ipAddress);
            }
        }

        private List<BrIPAddress> ParseIPAddresses(List<string> addresses,
            bool includeBroadcast)
        {
            var ipAddressList = new List<BrIPAddress>();

            if (addresses != null)
            {
                foreach (var address in addresses)
                {
                    BrIPAddress ip;
                    if (BrIPAddress.TryParse(address, out ip))
                    {
                        // Explicit limited-broadcast or any addresses are skipped here; broadcast
                        // targets enter the list only through the block below.
                        if (BrIPAddress.LimitedBroadcast.Equals(ip) ||
                            BrIPAddress.Any.Equals(ip))
                        {
                            continue;
                        }

                        ipAddressList.Add(ip);
                    }
                }
            }

            // The non-short-circuit | evaluates both sides but gives the same result as ||.
            // Broadcast targets are added when nothing usable was parsed or when the caller asked
            // for them.
            if (ipAddressList.Count < 1 | includeBroadcast)
            {
                var broadcastAddresses = BrIPAddress.BroadcastAddresses;
                // When the platform reports no per-network broadcast addresses, the limited
                // broadcast address is the single fallback target.
                if ((broadcastAddresses == null || broadcastAddresses.Length == 0))
                {
                    ipAddressList.Add(BrIPAddress.LimitedBroadcast);
                }
                else
                {
                    ipAddressList.AddRange(broadcastAddresses);
                }
            }

            return ipAddressList;
        }

        /// <summary>
        /// Returns once every per-interface task has ended. A task ends only through cancellation,
        /// an oversized reply, or an exception outside the per-address catch. The outer catch
        /// swallows every exception, including cancellation, so callers see a completed task rather
        /// than a cancelled or faulted one.
        /// </summary>
        public virtual async Task EnumerateDevices(CancellationToken token)
        {
            try
            {
                var tasks = new List<Task>();

                // Only IPv4 (IsInternetwork), non-loopback addresses get a task. A host with no
                // such address returns at once without sending anything.
                var localAddresses = CreateDns().GetLocalHostAddresses();
                foreach (var localAddress in localAddresses)
                {
                    if (!localAddress.IsInternetwork || localAddress.IsLoopback)
                    {
                        continue;
                    }

                    // Each task owns its socket for its whole life. The socket is disposed by the
                    // using block, or earlier by the cancellation callback.
                    var task = Task.Run(async () =>
                    {
                        using (var socket = CreateUdpSocket())
                        {
                            // Cancellation shuts down and disposes the socket from the token's
                            // callback. Any exception this causes in the loop is caught by the
                            // per-address catch, after which Task.Delay throws on the cancelled
                            // token and ends the task.
                            token.Register(() =>
                            {
                                 try
                                {
                                    if (socket != null)
                                    {
                                        socket.Shutdown(BrConnectionDirection.Both);
                                        socket.Dispose();
                                    }
                                }
                                catch { }
                            });

                            // The inner receive loop has no exit of its own when the network goes
                            // quiet. This timeout is what makes ReceiveFrom give up, so control
                            // reaches the catch and the task moves on to the next search address.
                            socket.SetSocketOption(
                                BrSocketOptionLevel.Socket,
                                BrSocketOptionName.ReceiveTimeout,
                                _receive_wait_time);

                            socket.SetSocketOption(
                                BrSocketOptionLevel.IP,
                                BrSocketOptionName.IpTimeToLive,
                                128);

                            // Broadcast must be enabled for SendTo to reach the broadcast targets
                            // that ParseIPAddresses may add.
                            socket.SetSocketOption(
                                BrSocketOptionLevel.Socket,
                                BrSocketOptionName.Broadcast,
                                1);

                            // Binding to the local address makes requests leave through that one
                            // interface and replies arrive on it.
                            socket.Bind(localAddress.ToString());

                            // These are the five MIBs asked of every responder. The instances are
                            // kept in locals because the replies are matched back to them with
                            // Equals below.
                            var mibSerialNumber = new OID_SerialNumber().Mib;
                            var mibVendorID = new OID_VendorID().Mib;
                            var mibStatusDisplay = new OID_StatusDisplay().Mib;
                            var mibInterfaceMacAddress = new OID_InterfaceMacAddress().Mib;

                            var mibModelName = new OID_ModelName().Mib;
                            var baseMibs = new List<BrMIB>()
                            {
                                mibSerialNumber,
                                mibVendorID,
                                mibStatusDisplay,
                                mibInterfaceMacAddress,
                                mibModelName
                            };

                            while (!token.IsCancellationRequested)
                            {
                                foreach (var searchAddress in _searchAddresses)
                                {
                                    try
                                    {
                                        // The counter is shared and incremented once per send;
                                        // replies are not checked against this ID below.
                                        var requestID = _requestID++;
                                        // SNMP request for the five base MIBs, using the
                                        // conventional read community string public.
                                        var packet = new BrSnmpPacket(
                                            requestID,
                                            baseMibs,
                                            0,
                                            "public");
                                        var packetBytes = packet.ReadPacket();

                                        socket.SendTo(
                                            packetBytes,
                                            searchAddress.ToString(),
                                            PORT_SNMP);

                                        // Receive loop for this send. It keeps reading replies
                                        // from any responder until cancellation, until ReceiveFrom
                                        // throws (for example on timeout), or until an oversized
                                        // count ends the whole task. Replies are not tied to the
                                        // address just sent to.
                                        while (!token.IsCancellationRequested)
                                        {
                                            // Placeholders that ReceiveFrom overwrites with the
                                            // sender's address and port.
                                            var receivedIpAddr =
                                                BrIPAddress.Any.ToString();
                                            var receivedPort = 0;
                                            var recvBuffer = new byte[1024];
                                            var recvSizeBytes = socket.ReceiveFrom(
                                                recvBuffer,
                                                ref receivedIpAddr,
                                                ref receivedPort);
                                            // A count above the 1024-byte buffer ends this
                                            // interface's task outright, not just this receive;
                                            // the using block then disposes the socket.
                                            if (recvSizeBytes > 1024)
                                            {
                                                return;
                                            }
                                            // Parsing and re-formatting gives the canonical text
                                            // form, so the discovered-list lookup and the stored
                                            // IPAddress match for the same device.
                                            var ipAddress =
                                                BrIPAddress.Parse(receivedIpAddr).ToString();
                                            // Devices already reported are skipped before any
                                            // parsing. An address whose completion returned early
                                            // was never added, so its later replies are processed
                                            // again.
                                            if (IsAlreadyDiscoveredAddress(ipAddress))
                                            {
                                                continue;
                                            }
                                            // Copies just the received bytes, so the packet parser
                                            // sees no trailing buffer bytes.
                                            var recvBytes = new byte[recvSizeBytes];
                                            Array.Copy(recvBuffer, recvBytes, recvSizeBytes);
                                            var recvPacket =
                                                new BrSnmpPacket(recvBytes);
                                            // Replies that fail validation, or that carry any SNMP
                                            // error status, are dropped and the loop reads the
                                            // next one.
                                            if (recvPacket.IsValidPacket())
                                            {
                                                if (recvPacket.GetError() !=
                                                    BrSnmpPacket.SnmpPacketError.NoError)
                                                {
                                                    continue;
                                                }
                                                var info = new ZenreNiaDeviceInfo();
                                                info.IPAddress = ipAddress;
                                                // Results are matched by MIB. A value that is not an
                                                // octet string leaves its field untouched, and the
                                                // MAC is set only when MakeMACAddressString accepts
                                                // a 6-byte value. Vendor ID and status display are
                                                // requested but not read here.
                                                foreach (var item in recvPacket.GetResults())
                                                {
                                                    if (mibModelName.Equals(item.Key))
                                                    {
                                                        if (item.Value is BrAsn1OctetString)
                                                        {
                                                            info.ModelName =
                                                                ((BrAsn1OctetString)item.Value)
                                                                .GetStringValue() ?? "";
                                                        }
                                                    }
                                                    else if (mibSerialNumber.Equals(item.Key))
                                                    {
                                                        if (item.Value is BrAsn1OctetString)
                                                        {
                                                            info.SerialNumber =
                                                                ((BrAsn1OctetString)item.Value)
                                                                .GetStringValue() ?? "";
                                                        }
                                                    }
                                                    else if (mibInterfaceMacAddress.Equals(item.Key))
                                                    {
                                                        if (item.Value is BrAsn1OctetString)
                                                        {
                                                            var mac = MakeMACAddressString(
                                                                ((BrAsn1OctetString)item.Value).
                                                                GetValue());
                                                            if (!string.IsNullOrEmpty(mac))
                                                            {
                                                                info.MACAddress = mac;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Completion runs on the thread pool but is awaited.
                                                // This interface reads no further replies until the
                                                // device's extra queries and the callback have
                                                // finished.
                                                await Task.Run(() =>
                                                {
                                                    ComplementNetworkDeviceInfo(info);
                                                });
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure during send, receive or parsing is dropped
                                        // here, including the receive timeout that ends each
                                        // round. After the delay, the loop moves on to the next
                                        // search address.
                                        var disposeMessage = ex.Message;
                                    }

                                    // Pause after each search address. With a cancelled token this
                                    // throws outside the catch and ends the task.
                                    await Task.Delay(TASK_WAIT_TIME, token);
                                } // for
                            } // while
                        } // using
                    });
                    tasks.Add(task);
                }
                await Task.WhenAll(tasks);
            }
            catch { }
        }

        /// <summary>
        /// Queries the device at deviceInfo.IPAddress for the extended OIDs and fills the info
        /// group by group. Each group is read only if its OIDs evaluated, and the first group that
        /// did not returns early. That leaves the info partly filled and, because the callback sits
        /// at the end, unreported. All exceptions are swallowed, including any thrown by the
        /// callback.
        /// </summary>
        private void ComplementNetworkDeviceInfo(
            ZenreNiaDeviceInfo deviceInfo)
        {
            try
            {
                // The lock is taken before the SNMP client is created, so only one device is
                // queried at a time across all interface tasks of this instance.
                lock (_oidLock)
                using (var client = CreateSnmpClient())
                {
                    // A failed connect returns without a callback, leaving the address
                    // undiscovered and open to retry on its next reply.
                    if (client.Connect(deviceInfo.IPAddress))
                    {
                        // These OID objects are fields shared by all interface tasks, so
                        // completions are serialized by _oidLock.
                        var oidList = new List<MIBQueryObject>()
                        {
                            _oidNodeName,
                            _oidLocation,
                            _oidPrintEngineType,
                            _oidScanSupport,
                            _oidFaxSupport,
                            _oidPhoenixSupport,
                            _oidPhoenixVersion,
                            _oidPhoenixCapabilityType,
                            _oidPhoenixCapabilityStatus,
                            _oidDeviceID,
                            _oidLanMac,
                            _oidWlanMac,
                            _oidWidiMac,
                            _oidWorkflowSupport,
                            _oidBOCSupport
                        };

                        var brOID = CreateBrOID(client);
                        // Evaluates all fifteen objects in one call; afterwards each object
                        // reports on its own whether it was evaluated.
                        brOID.EvaluateOIDs(oidList, TASK_WAIT_TIME, 3);

                        // The device ID result is required; without it nothing else is read.
                        if (!_oidDeviceID.IsEvaluated())
                        {
                            return;
                        }

                        // The vendor comes from the MFG part of the device ID. The separate
                        // vendor-name OID is queried only when that part is null or empty, and a
                        // failure of that query aborts the completion.
                        var vendorName = _oidDeviceID.GetMFG() ?? "";
                        if (string.IsNullOrEmpty(vendorName))
                        {
                            var oidVendorNameList = new List<MIBQueryObject>()
                            {
                                _oidVendorName
                            };
                            brOID.EvaluateOIDs(oidVendorNameList, TASK_WAIT_TIME, 3);

                            if (!_oidVendorName.IsEvaluated())
                            {
                                return;
                            }

                            vendorName = _oidVendorName.GetValue() ?? "";
                        }

                        deviceInfo.VendorName = vendorName;

                        if (!_oidNodeName.IsEvaluated())
                        {
                            return;
                        }
                        deviceInfo.NodeName = _oidNodeName.GetValue() ?? "";

                        if (!_oidLocation.IsEvaluated())
                        {
                            return;
                        }
                        deviceInfo.Location = _oidLocation.GetValue() ?? "";

                        if (!_oidPrintEngineType.IsEvaluated())
                        {
                            return;
                        }
                        // A missing value gives UNDEFINED and no print support. A value that maps
                        // to UNKNOWN still sets PrinterType but turns PrintSupport off.
                        var printerType = _oidPrintEngineType.GetValue();
                        if (printerType.HasValue)
                        {
                            deviceInfo.PrinterType = (BrPrinterModelType)printerType.Value;
                            deviceInfo.PrintSupport =
                                (deviceInfo.PrinterType != BrPrinterModelType.UNKNOWN);
                        }
                        else
                        {
                            deviceInfo.PrinterType = BrPrinterModelType.UNDEFINED;
                            deviceInfo.PrintSupport = false;
                        }

                        if (!_oidScanSupport.IsEvaluated())
                        {
                            return;
                        }
                        // A null scan or fax value counts as not supported rather than aborting.
                        deviceInfo.ScanSupport =
                            (_oidScanSupport.GetValue().HasValue)
                            ? _oidScanSupport.GetValue().Value : false;

                        if (!_oidFaxSupport.IsEvaluated())
                        {
                            return;
                        }
                        deviceInfo.FaxSupport =
                            (_oidFaxSupport.GetValue().HasValue)
                            ? _oidFaxSupport.GetValue().Value : false;

                        // Both Phoenix OIDs must have been evaluated. Data control support needs
                        // support true and a version of at least 3, so version 2 with support true
                        // gives false.
                        if (!_oidPhoenixSupport.IsEvaluated() ||
                            !_oidPhoenixVersion.IsEvaluated())
                        {
                            return;
                        }
                        var phoenixSupport =
                            (_oidPhoenixSupport.GetValue().HasValue)
                            ? _oidPhoenixSupport.GetValue().Value : false;
                        var phoenixVersionIsValid =
                            (_oidPhoenixVersion.GetValue().HasValue)
                            ? _oidPhoenixVersion.GetValue().Value >= 3 : false;
                        deviceInfo.DataControlSupport =
                            (phoenixSupport && phoenixVersionIsValid);

                        // Capability types and statuses are parallel arrays, and a flag is set
                        // when the type at an index pairs with status 1. Example: types [1, 2, 11]
                        // with statuses [1, 0, 1] set StatusViaHttpSupport and
                        // PhoenixMIBSetSupport but not RemoteCopySupport. Arrays of different
                        // length are ignored; when both are null the lengths compare equal and the
                        // loop guard stops at once. Flags are only ever set to true here, never
                        // cleared.
                        var capabilityTypes = _oidPhoenixCapabilityType?.GetValue()?.ToArray();
                        var capabilityStatuses = _oidPhoenixCapabilityStatus?.GetValue()?.ToArray();
                        if ((capabilityTypes?.Length) == (capabilityStatuses?.Length))
                        {
                            for(var index = 0; capabilityTypes != null && capabilityTypes.Length > index; index++)
                            {
                                if (capabilityTypes[index] == 1 && capabilityStatuses[index] == 1)
                                {
                                    deviceInfo.StatusViaHttpSupport = true;
                                }
                                if (capabilityTypes[index] == 2 && capabilityStatuses[index] == 1)
                                {
                                    deviceInfo.RemoteCopySupport = true;
                                }
                                if (capabilityTypes[index] == 11 && capabilityStatuses[index] == 1)
                                {
                                    deviceInfo.PhoenixMIBSetSupport = true;
                                }
                            }
                        }

                        // Set once the Phoenix checks pass, regardless of what the capability
                        // arrays held.
                        deviceInfo.QueryControlSupport = true;

                        // All three NIC MAC OIDs must have been evaluated before the list is
                        // built. MACs that are absent or not 6 bytes are left out, so the list can
                        // be empty.
                        if (!_oidLanMac.IsEvaluated() ||
                            !_oidWlanMac.IsEvaluated() ||
                            !_oidWidiMac.IsEvaluated())
                        {
                            return;
                        }
                        deviceInfo.AllNICMacAddresses = new List<string>();

                        var lanMacStr = MakeMACAddressString(_oidLanMac.GetValue());
                        if (!string.IsNullOrEmpty(lanMacStr))
                        {
                            deviceInfo.AllNICMacAddresses.Add(lanMacStr);
                        }
                        var wlanMacStr = MakeMACAddressString(_oidWlanMac.GetValue());
                        if (!string.IsNullOrEmpty(wlanMacStr))
                        {
                            deviceInfo.AllNICMacAddresses.Add(wlanMacStr);
                        }
                        var widiMacStr = MakeMACAddressString(_oidWidiMac.GetValue());
                        if (!string.IsNullOrEmpty(widiMacStr))
                        {
                            deviceInfo.AllNICMacAddresses.Add(widiMacStr);
                        }

                        if (!_oidWorkflowSupport.IsEvaluated())
                        {
                            return;
                        }
                        deviceInfo.WorkflowSupport =
                            (_oidWorkflowSupport.GetValue().HasValue)
                            ? _oidWorkflowSupport.GetValue().Value : false;

                        if (!_oidBOCSupport.IsEvaluated())
                        {
                            return;
                        }
                        // BOC log support is read from a numeric value, and only 1 counts as
                        // supported.
                        deviceInfo.BOCLogSupport =
                            (_oidBOCSupport.GetValue().HasValue)
                            ? _oidBOCSupport.GetValue().Value == 1 : false;

                        // Reached only when every required OID evaluated. The address is marked
                        // discovered only if a callback exists and only after it returns. If the
                        // callback throws, the catch skips the marking and later replies from the
                        // device are processed again.
                        if (_callback != null)
                        {
                            _callback.Invoke(deviceInfo);
                            AddAsDiscoveredAddress(deviceInfo.IPAddress);
                        }
                    } // if connect
                } // using
            }
            catch (Exception ex)
            {
                var disposeMessage = ex.Message;
            }
        }

        /// <summary>
        /// EnumerateDevices and ComplementNetworkDeviceInfo get their SNMP client, OID evaluator,
        /// socket and DNS only through these methods, so a subclass can override them. The static
        /// validation methods below do not use them and construct ZenreNiaSnmpClient, BrOID and DNS
        /// directly.
        /// </summary>
        protected virtual BrSnmpClient CreateSnmpClient()
        {
            return new ZenreNiaSnmpClient();
        }
        protected virtual BrOID CreateBrOID(BrSnmpClient client)
        {
            return new BrOID(client);
        }
        protected virtual IBrUdpSocket CreateUdpSocket()
        {
            // IPv4 UDP datagram socket, matching the IPv4-only filtering of local addresses.
            return Environment.Current.NetworkClientFactory.CreateUdpSocket(
                addressFamily: BrAddressFamily.InterNetwork,
                socketType: BrSocketType.Dgram,
                protocolType: BrProtocolType.Udp);
        }
        protected virtual BrDns CreateDns()
        {
            return Environment.Current.NetworkClientFactory.CreateDns();
        }

        public static bool ValidateUniqueDeviceConnection(
            string ipAddress,
            string nodeName,
            List<string> macAddresses,
            out string currentIPAddressforNodeName)
        {
            if (!string.IsNullOrEmpty(nodeName))
            {
                var ipAddreses = Environment.Current.NetworkClientFactory.
                    CreateDns().GetHostAddresses(nodeName);
                foreach (var ipAddr in ipAddreses)
                {
                    if (ipAddr.IsInternetwork)
                    {
                        var ip = ipAddr.ToString();
                        if (CheckIfTargetDeviceExists(ip, nodeName, macAddresses))
                        {
                            currentIPAddressforNodeName = ip;
                            return true;
                        }
                    }
                }
            }

            // With an empty nodeName, any SNMP answer at ipAddress is accepted here.
            if (CheckIfTargetDeviceExists(ipAddress, nodeName, macAddresses))
            {
                currentIPAddressforNodeName = ipAddress;
                return true;
            }

            // Last resort: a broadcast enumeration that blocks this thread for up to 5000 ms.
            if (FindMatchingDeviceWithSpecifiedMACAddresses(
                macAddresses, out currentIPAddressforNodeName))
            {
                return true;
            }
            currentIPAddressforNodeName = null;
            return false;
        }

        /// <summary>
        /// Uses the same resolve-then-stored-address order as ValidateUniqueDeviceConnection, but
        /// identity rests on the node name alone and there is no MAC search fallback.
        /// </summary>
        public static bool ValidateDeviceConnection(
            string ipAddress,
            string nodeName,
            out string currentIPAddressforNodeName)
        {
            if (!string.IsNullOrEmpty(nodeName))
            {
                var ipAddreses = Environment.Current.NetworkClientFactory.
                    CreateDns().GetHostAddresses(nodeName);
                foreach (var ipAddr in ipAddreses)
                {
                    if (ipAddr.IsInternetwork)
                    {
                        var ip = ipAddr.ToString();
                        if (CheckIfTargetDeviceExists(ip, nodeName))
                        {
                            currentIPAddressforNodeName = ip;
                            return true;
                        }
                    }
                }
            }

            if (CheckIfTargetDeviceExists(ipAddress, nodeName))
            {
                currentIPAddressforNodeName = ipAddress;
                return true;
            }
            currentIPAddressforNodeName = null;
            return false;
        }

        /// <summary>
        /// Connects to ipAddress over SNMP and decides whether it is the expected device. When MAC
        /// addresses are given, the interface MAC is checked first, then the LAN, WLAN and WiDi
        /// MACs, all ignoring case; any match returns true. If the interface MAC OID did not
        /// evaluate, the result is false without trying the node name. Otherwise, when no MAC
        /// matches, the node name OID must equal nodeName exactly.
        /// </summary>
        private static bool CheckIfTargetDeviceExists(string ipAddress,
            string nodeName,
            List<string> macAddresses = null)
        {
            BrIPAddress ipAddr;

            // Empty or unparsable addresses return false without any network traffic.
            if (!string.IsNullOrEmpty(ipAddress) &&
                BrIPAddress.TryParse(ipAddress, out ipAddr))
            {
                using (var client = new ZenreNiaSnmpClient())
                {
                    if (client.Connect(ipAddr.ToString()))
                    {
                        // With no node name, answering SNMP at this address counts
                        // as the device existing; no identity check is made.
                        if (string.IsNullOrEmpty(nodeName))
                        {
                            return true;
                        }
                        var brOID = new BrOID(client);
                        if (macAddresses != null)
                        {
                            var ifMacOID = new OID_InterfaceMacAddress();
                            var oidIFMacList = new List<MIBQueryObject>()
                            {
                                ifMacOID
                            };
                            brOID.EvaluateOIDs(oidIFMacList, TASK_WAIT_TIME, 3);

                            if (!ifMacOID.IsEvaluated())
                            {
                                return false;
                            }

                            // A null MAC string, from a value that is not 6 bytes, can only match
                            // a null entry in the list.
                            var macStr = MakeMACAddressString(ifMacOID.GetValue());
                            if (macAddresses.Where(
                                e => string.Equals(e, macStr, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
                            {
                                return true;
                            }

                            var lanMacOID = new OID_LanMac();
                            var wlanMacOID = new OID_WlanMac();
                            var widiMacOID = new OID_WidiMac();
                            var oidList = new List<MIBQueryObject>()
                            {
                                lanMacOID,
                                wlanMacOID,
                                widiMacOID
                            };
                            brOID.EvaluateOIDs(oidList, TASK_WAIT_TIME, 3);
                            if (lanMacOID.IsEvaluated())
                            {
                                macStr = MakeMACAddressString(lanMacOID.GetValue());
                                if (macAddresses.Where(
                                    e => string.Equals(e, macStr, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
                                {
                                    return true;
                                }
                            }
                            if (wlanMacOID.IsEvaluated())
                            {
                                macStr = MakeMACAddressString(wlanMacOID.GetValue());
                                if (macAddresses.Where(
                                    e => string.Equals(e, macStr, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
                                {
                                    return true;
                                }
                            }
                            if (widiMacOID.IsEvaluated())
                            {
                                macStr = MakeMACAddressString(widiMacOID.GetValue());
                                if (macAddresses.Where(
                                    e => string.Equals(e, macStr, StringComparison.CurrentCultureIgnoreCase)).Count() > 0)
                                {
                                    return true;
                                }
                            }
                        }
                        // Used as the fallback, and as the only check when no MACs were passed.
                        // string.Equals is ordinal, so a name that differs only in case does not
                        // match.
                        var oid = new OID_NodeName();
                        var oidList2 = new List<MIBQueryObject>()
                        {
                            oid
                        };

                        brOID.EvaluateOIDs(oidList2, TASK_WAIT_TIME, 3);

                        if (!oid.IsEvaluated())
                        {
                            return false;
                        }

                        var tmp = oid.GetValue();
                        if (nodeName.Equals(tmp))
                        {
                            return true;
                        }
                    }
                } // using
            }
            return false;
        }

        /// <summary>
        /// Formats exactly six bytes as uppercase colon-separated hex; for example, {0x00, 0x1B,
        /// 0xA9, 0x12, 0x34, 0x56} gives 00:1B:A9:12:34:56. Null or any other length gives null,
        /// which callers treat as no MAC. Comparisons elsewhere ignore case, so stored lowercase
        /// MACs still match.
        /// </summary>
        private static string MakeMACAddressString(byte[] mac)
        {
            if (mac != null && mac.Length == 6)
            {
                return string.Format(
                    "{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}",
                    mac[0],
                            mac[1],
                            mac[2],
                            mac[3],
                            mac[4],
                            mac[5]);
            }
            return null;
        }

        /// <summary>
        /// Runs a one-off enumerator against broadcast targets (null search list) with a 5000 ms
        /// receive timeout, waits up to 5000 ms, then cancels. The callback stops the search at the
        /// first reported device whose primary MAC or any NIC MAC matches an entry, ignoring case.
        /// AllNICMacAddresses is never null there, because the callback is reached only after that
        /// list is built.
        /// </summary>
        private static bool FindMatchingDeviceWithSpecifiedMACAddresses(
    List<string> macAddresses,
    out string ipAddress)
        {
            var ip = (string)null;
            using (var cts = new CancellationTokenSource())
            {
                var enumerator = new ZenreNiaDeviceEnumerator(null, (deviceInfo) =>
                {
                    // Only the first match is kept; later callbacks do nothing once ip is set.
                    if (string.IsNullOrEmpty(ip))
                    {
                        foreach (var macAddr in macAddresses)
                        {
                            if (string.Equals(macAddr, deviceInfo.MACAddress,
                                StringComparison.CurrentCultureIgnoreCase) ||
                            deviceInfo.AllNICMacAddresses.Where(
                                mac => string.Equals(
                                    macAddr, mac, StringComparison.CurrentCultureIgnoreCase))
                                    .        Count() > 0)
                            {
                                // Cancelling closes the enumerator's sockets and ends its tasks,
                                // which can let Wait return before the 5000 ms are up.
                                cts.Cancel();
                                ip = deviceInfo.IPAddress;
                                break;
                            }
                        }
                    }
                })
                { _receive_wait_time = 5000 }// time unit of ms
                    .EnumerateDevices(cts.Token);

                // Blocks the caller for at most 5000 ms; the cancel afterwards stops any
                // enumeration still running.
                enumerator.Wait(5000);
                cts.Cancel();
            }

            ipAddress = ip;

            // True only when a callback recorded an address within the wait.
            return (!string.IsNullOrEmpty(ipAddress));
        }
    }
}
