/*
 * Wraps a single IDevice and answers device queries as XML strings inside QueryServiceExResult.
 * The static factories build the device for a network address, a USB printer name or a USB
 * document scanner's vendor and product IDs. They report failures as QueryState values instead of
 * throwing. GetQueryCapabilities records the device's class name and a serializable snapshot, and
 * RestoreService rebuilds an equivalent service from that record. Disposing the service disposes
 * the wrapped device.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.USB;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.Network;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.Device.USB;
using Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using Norvirex.Rendatix.AppDevKit.Query2.Device.USB;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    public class QueryServiceEx : IQueryServiceEx
    {
        /// <summary>
        /// Branches are tested in order, so any device whose interface is Network takes the network
        /// path whatever its category. Non-network devices go by category: printers by printer
        /// name, document scanners by VID/PID. Because this overload is not async, an unhandled
        /// category throws NotImplementedException at call time rather than returning an error
        /// result.
        /// </summary>
        public static Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceAsync(DeviceInfo deviceInfo, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                return CreateServiceAsync(deviceInfo.ConnectionInfo.IPAddress, culture, token, connectionTimeout);
            }
            else if (deviceInfo.Category == DeviceCategory.Printer
                || deviceInfo.Category == DeviceCategory.PrinterWithMfcCom)
            {
                return CreateServiceForUsbDeviceAsync(deviceInfo.ResolvePrinterName(), culture, token, connectionTimeout);
            }
            else if (deviceInfo.Category == DeviceCategory.DocumentScanner)
            {
                return CreateServiceForUsbScannerDeviceAsync(
                    deviceInfo.ConnectionInfo.VendorID,
                    deviceInfo.ConnectionInfo.ProductID,
                    culture,
                    token,
                    connectionTimeout);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Consumes the QueryCapabilities produced by GetQueryCapabilities, matching
        /// DeviceClassName against the short type name. Unlike the create methods, this returns no
        /// result wrapper, so deserialization errors and the plain Exception for an unknown class
        /// name reach the caller.
        /// </summary>
        public static QueryServiceEx RestoreService(QueryCapabilities capabilities)
        {
            var serializedData = capabilities.SerializedData;

            if (serializedData.DeviceClassName == typeof(NetworkDevice).Name)
            {
                var ns = SerializableObject.DeserializeFrom<NetworkDeviceDeviceSerializableObject>(serializedData.ExtraData);

                // The client factory is rebuilt with the stored CommunicationTimeout, so a
                // restored network service keeps the timeout it was saved with.
                var factory = new ZenreNiaClientFactory(ns.CommunicationTimeout);

                var device = NetworkDeviceCreater.Create(factory, ns);

                return new QueryServiceEx(device);
            }
            else if (serializedData.DeviceClassName == typeof(USBDevice).Name)
            {
                var ns = SerializableObject.DeserializeFrom<USBDeviceDeviceSerializableObject>(serializedData.ExtraData);

                var device = USBDeviceCreater.Create(ns);

                return new QueryServiceEx(device);
            }
            else
                throw new Exception();
        }

        /// <summary>
        /// Address parsing, client creation and device creation all run inside the try block. Any
        /// failure, including an unparsable destination, becomes ErrorOthers with the exception
        /// attached. This path has no special case for another application holding the connection.
        /// </summary>
        public static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceAsync(string destination, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            try
            {
                var factory = new ZenreNiaClientFactory(connectionTimeout);

                var ip = BrIPAddress.Create(destination);

                // ConfigureAwait(false) lets the continuation run without returning to the
                // caller's synchronization context.
                var device = await NetworkDeviceCreater.CreateDeviceAsync(factory, ip, culture, token).ConfigureAwait(false);

                return new QueryServiceExResult<IQueryServiceEx>(new QueryServiceEx(device));
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(QueryState.ErrorOthers, e);
            }
        }

        public static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceForUsbDeviceAsync(string printerName, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            try
            {
                var device = await USBDeviceCreater.CreatePrinterDeviceAsync(printerName, culture, connectionTimeout, token).ConfigureAwait(false);

                return new QueryServiceExResult<IQueryServiceEx>(new QueryServiceEx(device));
            }
            catch (PJLCommandException e) when (e.Result == BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                return new QueryServiceExResult<IQueryServiceEx>(QueryState.OtherAppliConnection);
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(QueryState.ErrorOthers, e);
            }
        }

        public static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceForUsbScannerDeviceAsync(int vid, int pid, CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            try
            {
                // The scanner is always opened with the fixed FitModelWinUSBGuid interface GUID,
                // whatever the VID/PID.
                var device = await USBDeviceCreater.CreateDocumentScannerDeviceAsync(vid, pid, ScannerWinUSBGuids.FitModelWinUSBGuid, culture, connectionTimeout, token).ConfigureAwait(false);

                return new QueryServiceExResult<IQueryServiceEx>(new QueryServiceEx(device));
            }
            catch (PJLCommandException e) when (e.Result == BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                return new QueryServiceExResult<IQueryServiceEx>(QueryState.OtherAppliConnection);
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(QueryState.ErrorOthers, e);
            }
        }

        public QueryServiceEx(IDevice device)
        {
            _Device = device;
        }

        /// <summary>
        /// Runs the single query selected by target and serializes it. Every outcome is returned as
        /// a result rather than thrown: success carries the XML string, and failures carry a
        /// QueryState, with the exception attached for the three catch cases.
        /// </summary>
        public async Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null)
        {
            try
            {
                switch (target)
                {
                    case QueryParam.GetFirmwareInfo:

                        var info = await _Device.QueryFirmwareInformation(token).ConfigureAwait(false);

                        return new QueryServiceExResult<string>(info.ToXMLString());

                    case QueryParam.GetStatus:

                        var status = await _Device.QueryStatus(token).ConfigureAwait(false);

                        // Secure function lock data is fetched only if the device advertises that
                        // capability. Otherwise null is passed, and the status XML is built
                        // without it.
                        var secure = _Device.QueryCapabilities.Contains(QueryParam.GetSecureFunctionLockInfo)
                                     ? await _Device.QuerySecureFunctionLockInformation(token)
                                     : null;
                                               
                        return new QueryServiceExResult<string>(status.ToXMLString(secure));

                    case QueryParam.GetScanCount:

                        var count = await _Device.QueryScanCount(token).ConfigureAwait(false);

                        return new QueryServiceExResult<string>(count.ToXMLString());

                    case QueryParam.GetFaxMemoryInfo:

                        var mem = await _Device.QueryFaxMemoryInformation(token).ConfigureAwait(false);

                        return new QueryServiceExResult<string>(mem.ToXmlString());

                    case QueryParam.GetSecureFunctionLockInfo:

                        var secureInfo = await _Device.QuerySecureFunctionLockInformation(token);

                        return new QueryServiceExResult<string>(secureInfo.ToXMLString());

                    default:
                        // Any QueryParam not listed above, such as a future enum value, gets
                        // ErrorInvalidParam with no exception.
                        return new QueryServiceExResult<string>(QueryState.ErrorInvalidParam);
                }
            }
            catch (NotSupportedException e)
            {
                return new QueryServiceExResult<string>(QueryState.ErrorUnavaliableFunction, e);
            }
            catch (PJLCommandException e) when (e.Result == BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                // Unlike the create methods, this case keeps the exception in the result.
                return new QueryServiceExResult<string>(QueryState.OtherAppliConnection, e);
            }
            catch (Exception e)
            {
                return new QueryServiceExResult<string>(QueryState.ErrorOthers, e);
            }

        }

        /// <summary>
        /// Needs no device: it builds the offline status from the printer message table for the
        /// given culture. The result is serialized with null secure-lock data, so it has the same
        /// shape as a GetStatus reply.
        /// </summary>
        public static string GetOfflineStatusXml(CultureInfo culture = null)
        {
            var messageGetter = new LocalStatusMessage(Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData.DeviceType.Printer, culture);

            var offlineStatus = StatusInformation.CreateOfflineStatus(messageGetter.GetMessage(StatusInformation.OFFLINE_StatusCode)).ToXMLString(null);

            return offlineStatus;
        }

        public List<QueryParam> SupportParams
        {
            get
            {
                // Each read builds a new list, so changing the returned list does not alter the
                // device's capabilities.
                return _Device.QueryCapabilities.ToList();
            }
        }

        public QueryCapabilities GetQueryCapabilities()
        {
            SerializableObject target = null;

            // The comparison is by exact runtime type, so a class derived from NetworkDevice or
            // USBDevice matches neither branch and target stays null. Its own type name is still
            // recorded at 572, and RestoreService matches that name against neither branch.
            if (_Device.GetType() == typeof(NetworkDevice))
            {
                target = NetworkDeviceCreater.CreateSerializableObject((NetworkDevice)_Device);
            }
            else if (_Device.GetType() == typeof(USBDevice))
            {
                target = USBDeviceCreater.CreateSerializableObject((USBDevice)_Device);
            }

            // The short type name stored here is the key RestoreService compares against
            // typeof(...).Name.
            var serialized = new QuerySerializableObject(_Device.GetType().Name, target);

            return new QueryCapabilities(SupportParams)
            {
                SerializedData = serialized
            };
        }

        /// <summary>
        /// This property is set only by the constructor, so every query and the disposal act on the
        /// same device instance.
        /// </summary>
        private IDevice _Device
        {
            get;
        }

        private bool disposedValue = false; // 重複する呼び出しを検出するには

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The null-conditional call tolerates a service constructed with a null device.
                // The flag set next makes sure the device is disposed at most once through this
                // method.
                _Device?.Dispose();

                disposedValue = true;
            }
        }

        // この code は、破棄可能なパターンを正しく実装できるように追加されました。
        ~QueryServiceEx()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(false);
        }

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);

            // This stops the finalizer from running after explicit disposal, so Dispose(false) is
            // not called again for an already disposed instance.
            GC.SuppressFinalize(this);
        }

    }
}
