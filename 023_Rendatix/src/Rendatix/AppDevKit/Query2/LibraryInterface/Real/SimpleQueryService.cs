/*
 * Provides a query service for firmware and diagnosis queries over an ISimpleDevice, with
 * synchronous factories. The factories choose network or USB printer creation from the DeviceInfo
 * and wrap the device. The instance forwards each query and Dispose to that device. Unlike
 * QueryServiceEx, nothing here turns exceptions into result states, so they reach the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Common;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.Real;
using Rendatix.AppDevKit.Query2.Device.Network;
using Rendatix.AppDevKit.Query2.Device.USB;
using Rendatix.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using Rendatix.AppDevKit.Query2.Query;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using Rendatix.AppDevKit.Query2.CommunicationInterface;
using Rendatix.AppDevKit.Query2.Device;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.LibraryInterface.QueryXML;

namespace Rendatix.AppDevKit.Query2.LibraryInterface.Real
{
    public class SimpleQueryService : ISimpleQueryService, IDisposable
    {
        #region Static Methods
        public static ISimpleQueryService CreateService(DeviceInfo deviceInfo, TimeSpan? connectionTimeout = null)

        {
            // Network connections are checked first. Otherwise only categories LL and P are
            // handled, through the resolved printer name, which can throw NotSupportedException;
            // any other category throws NotImplementedException.
            if (deviceInfo.ConnectionInfo.Interface == ConnectionType.Network)
            {
                return CreateService(deviceInfo.ConnectionInfo.IPAddress, connectionTimeout: connectionTimeout);
            }
            // USB接続(プリンタ)の場合
            if (deviceInfo.Category == DeviceCategory.LL || deviceInfo.Category == DeviceCategory.P)
            {
                return CreateServiceForUsbDevice(deviceInfo.ResolvePrinterName(), connectionTimeout: connectionTimeout);

            }
            else
            {
                throw new NotImplementedException();
            }
        }
        public static ISimpleQueryService CreateService(string destination, TimeSpan? connectionTimeout = null)
        {
            var creater = new ZenreNiaClientFactory(connectionTimeout);
            var ipAddress = BrIPAddress.Create(destination);
            // The value returned by CreateSimpleDeviceAsync is passed straight to the constructor,
            // which takes an ISimpleDevice. An invalid destination fails in BrIPAddress.Create and
            // throws to the caller.
            return new SimpleQueryService(NetworkDeviceCreater.CreateSimpleDeviceAsync(creater, ipAddress));
        }

        public static ISimpleQueryService CreateServiceForUsbDevice(string printerName, TimeSpan? connectionTimeout = null)
        {
            return new SimpleQueryService(USBDeviceCreater.CreateSimplePrinterDevice(printerName, connectionTimeout: connectionTimeout));
        }

        #endregion
        internal SimpleQueryService(ISimpleDevice device)
        {
            Device = device;
        }

        /// <summary>
        /// Awaits and returns the device's result unchanged; the token is forwarded as given, null
        /// included.
        /// </summary>
        public async Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            return await Device.QueryFirmwareInformation(token);
        }

        public async Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = null)
        {
            return await Device.QueryDiagnosisInformation(token);
        }

        /// <summary>
        /// Each call is forwarded to the device.
        /// </summary>
        public void Dispose()
        {
            Device.Dispose();
        }
        private ISimpleDevice Device { get; }
    }
}
