/*
 * Exposes an async, result-based query service over one device. Static factories build a network
 * or USB printer device, wrap it, and turn most failures into QueryServiceExResult states.
 * RestoreService rebuilds the device from a QueryCapabilities snapshot made by
 * GetQueryCapabilities. QueryDeviceInformationXmlAsync runs one query and returns its XML,
 * SupportParams reports which queries apply, and the instance owns its device and disposes it
 * once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.Real;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Rendatix.AppDevKit.Query2.Device.Network;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.Device.USB;
using Rendatix.AppDevKit.Query2.LibraryInterface.QueryXML;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using Rendatix.AppDevKit.Common;

namespace Rendatix.AppDevKit.Query2.LibraryInterface.Real
{
    /// <summary>
    /// QueryAppInterface.dllのデバイスに関する機能を提供します。
    /// </summary>
    public class QueryServiceEx : IQueryServiceEx, IDisposable
    {
        #region Static Methods
        #region CreateServiceAsynd

        /// <summary>
        /// 与えられたdeviceInfoに対して、デバイス機能を提供する、<see cref="IQueryService"/> を非同期的に生成します。
        /// </summary>
        /// <param name="deviceInfo">対象となるデバイス情報。</param>
        /// <param name="token">処理をキャンセルする場合に使用するトークン（<see cref="CancellationTokenSource.Token"/> プロパティの値）。 </param>
        /// <returns>生成されたサービスが格納されたTaskオブジェクト。 </returns>
        public async static Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceAsync(
            DeviceInfo deviceInfo,
            CultureInfo culture=null,
            CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            // ネットワーク接続の場合
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                // Network devices go to the address-based overload whatever their category.
                return await CreateServiceAsync(
                    deviceInfo.ConnectionInfo.IPAddress,culture:culture, token: token, connectionTimeout: connectionTimeout);
            }
            // USB接続(プリンタ)の場合
            else if (deviceInfo.Category == DeviceCategory.LL || deviceInfo.Category == DeviceCategory.P)
            {
                // ResolvePrinterName runs before the callee's try block, so its
                // NotSupportedException leaves this method as an exception, not a result. The same
                // holds for the NotImplementedException thrown for USB devices outside categories
                // LL and P.
                return await CreateServiceForUsbDeviceAsync(
                    deviceInfo.ResolvePrinterName(), culture: culture,
                    token: token, connectionTimeout: connectionTimeout);

            }
            else
            {
                throw new NotImplementedException();
            }
        }

        #endregion

        /// <summary>
        /// シリアライズデータから、<see cref="QueryServiceEx"/>インスタンスを復元します。
        /// </summary>
        /// <param name="capabilities">デバイスが返したシリアライズデータ。</param>
        /// <returns><see cref="QueryServiceEx"/>インスタンス。</returns>
        public static QueryServiceEx RestoreService(QueryCapabilities capabilities)
        {
            // DeviceClassName, written by GetQueryCapabilities from the device type's Name, picks
            // which serializable form and creator are used. A name that matches neither type
            // throws a plain Exception.
            var data = capabilities.SerializedData;

            // ネットワークデバイスの場合
            if(data.DeviceClassName == typeof(NetworkDevice).Name)
            {
                var deviceData = SerializableObject.DeserializeFrom<NetworkDeviceDeviceSerializableObject>(data);
                // The client factory is rebuilt from the stored communication timeout, so the
                // restored network device uses the timeout saved in the snapshot.
                var device = NetworkDeviceCreater.Create(
                    new ZenreNiaClientFactory(deviceData.CommunicationTimeout),
                    deviceData);

                return new QueryServiceEx(device);
            }
            // USBデバイスの場合
            else if (data.DeviceClassName == typeof(USBDevice).Name)
            {
                var deviceData = SerializableObject.DeserializeFrom<USBDeviceDeviceSerializableObject>(data);
                var device = USBDeviceCreater.Create(deviceData);
                return new QueryServiceEx(device);
            }
            else
            {
                throw new Exception();
            }
        }
        public static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceAsync(
            string destination,
            CultureInfo culture = null,
            CancellationToken? token = null, TimeSpan? connectionTimeout=null)
        {
            try
            {
                // connectionTimeout goes only to the client factory, while the token goes only to
                // device creation.
                var creater = new ZenreNiaClientFactory(connectionTimeout);
                // Address parsing happens inside the try, so an invalid destination comes back as
                // ErrorOthers carrying the exception's message and type name.
                var ipAddress = BrIPAddress.Create(destination);
                var device = await NetworkDeviceCreater.CreateDeviceAsync(creater, ipAddress,culture: culture,token: token);
                return new QueryServiceExResult<IQueryServiceEx>(new QueryServiceEx(device));
            }
            // その他のエラー
            catch (Exception e)
            {
                // Any exception, cancellation included, becomes ErrorOthers with its details
                // instead of being thrown.
                return new QueryServiceExResult<IQueryServiceEx>(QueryState.ErrorOthers, e);

            }
        }

        public static async Task<QueryServiceExResult<IQueryServiceEx>> CreateServiceForUsbDeviceAsync(
            string printerName,
            CultureInfo culture = null, CancellationToken? token = null, TimeSpan? connectionTimeout = null)
        {
            try
            {
                var device = await USBDeviceCreater.CreatePrinterDeviceAsync(printerName,culture: culture,connectionTimeout: connectionTimeout,token: token);
                return new QueryServiceExResult<IQueryServiceEx>(new QueryServiceEx(device));
            }
            // 他ポートで通信を行っている場合
            catch (PJLCommandException e) when (e.Result == BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                // The device is held by another communication. This state carries no exception, so
                // ErrorInformation keeps its empty pair.
                return new QueryServiceExResult<IQueryServiceEx>(QueryState.OtherAppliConnection);
            }
            // その他のエラー
            catch (Exception e)
            {
                return new QueryServiceExResult<IQueryServiceEx>(QueryState.ErrorOthers, e);
            }
        }

        /// <summary>
        /// オフライン状態用のステータス情報を、XML形式で取得します。
        /// </summary>
        /// <param name="culture"><see cref="CultureInfo" /></param>
        /// <returns>オフラインのステータスXML。</returns>
        public static string GetOfflineStatusXml(CultureInfo culture = null)
        {
            // Needs no device: the offline status is built locally from the message text for the
            // offline status code in the given culture, then serialized with the status XML
            // helper.
            var offline = StatusInformation.CreateOfflineStatus(
                new LocalStatusMessage(culture: culture).GetMessage(StatusInformation.OFFLINE_StatusCode));

            return offline.ToXMLString();
        }
        #endregion

        public QueryServiceEx(IDevice device)
        {
            _Device = device;
        }

        public async Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null)
        {
            try
            {
                    // Only the three query kinds are dispatched. Any other value returns
                    // ErrorInvalidParam without touching the device, and the target is not checked
                    // against SupportParams. Each branch awaits the device and serializes its
                    // result to XML.
                    switch(target)
                    {
                        case QueryParam.GetFirmwareInfo:
                            var fw = await _Device.QueryFirmwareInformation(token);
                            return new QueryServiceExResult<string>(fw.ToXMLString());
                        case QueryParam.GetStatus:
                            var status = await _Device.QueryStatus(token);
                            return new QueryServiceExResult<string>(status.ToXMLString());
                        case QueryParam.GetScanCount:
                            var scancount = await _Device.QueryScanCount(token);
                            return new QueryServiceExResult<string>(scancount.ToXMLString());
                        default:
                            return new QueryServiceExResult<string>(QueryState.ErrorInvalidParam);
                    }                
            }
            catch (NotSupportedException e)
            {
                // Catch order matters: NotSupportedException maps to ErrorUnavaliableFunction and
                // the filtered PJL exclusion maps to OtherAppliConnection before the general
                // handler runs. A PJLCommandException with any other result falls through to
                // ErrorOthers.
                return new QueryServiceExResult<string>(QueryState.ErrorUnavaliableFunction, e);
            }
            // 他ポートで通信を行っている場合
            catch (PJLCommandException e) when (e.Result == BrCommunicationResult.ErrorExcludedByOtherCommunication)
            {
                return new QueryServiceExResult<string>(QueryState.OtherAppliConnection, e);
            }
            // その他のエラー
            catch (Exception e)
            {
                return new QueryServiceExResult<string>(QueryState.ErrorOthers, e);
            }
        }

        private IDevice _Device { get; }

        /// <summary>
        /// The lambda is invoked inside the expression-bodied getter, so the list is recomputed on
        /// every read: each access calls IsSupportedScanCount and returns a new list. Example: a
        /// device without scan count support yields only GetStatus and GetFirmwareInfo.
        /// </summary>
        public List<QueryParam> SupportParams => new Func<List<QueryParam>>(() =>
        {
            if (!_Device.IsSupportedScanCount())
            {
                return new List<QueryParam>()
                {
                    QueryParam.GetStatus,
                    QueryParam.GetFirmwareInfo
                };
            }
            else
            {
                return new List<QueryParam>()
                {
                    QueryParam.GetStatus,
                    QueryParam.GetFirmwareInfo,
                    QueryParam.GetScanCount
                };
            }
        })();

        /// <summary>
        /// Compares exact runtime types, so only NetworkDevice and USBDevice get device-specific
        /// serializable data; any other device, a subclass included, gets null extra data. The type
        /// name stored here is what RestoreService matches, and SupportParams is captured as of
        /// this call.
        /// </summary>
        public QueryCapabilities GetQueryCapabilities()
        {
            // シリアライズ対象オブジェクト
            var serialObject = _Device.GetType() == typeof(NetworkDevice)
                ? (SerializableObject)NetworkDeviceCreater.CreateSerializableObject((NetworkDevice)_Device)
                : _Device.GetType() == typeof(USBDevice) ?
                    (SerializableObject)
                    USBDeviceCreater.CreateSerializableObject((USBDevice)_Device) : null;

            var data = new QuerySerializableObject(
                    deviceClassName: _Device.GetType().Name,
                    extraData: serialObject);

            var result = new QueryCapabilities(supportParams: SupportParams)
            {
                SerializedData = data
            };
            return result;

        } 

        #region IDispose
        private bool disposedValue = false; // 重複する呼び出しを検出するには

        protected virtual void Dispose(bool disposing)
        {
            // A second call finds the flag set and does nothing. With disposing false the device
            // is skipped, but the object is still marked disposed.
            if (!disposedValue)
            {
                if (disposing)
                {
                    _Device?.Dispose();
                }
                disposedValue = true;
            }
        }
        #endregion
        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
        }
    }
}
