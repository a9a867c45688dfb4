/*
 * Wraps a single IDevice behind public async methods that query status and firmware information
 * and convert the results into SDK types. Instances come only from the static factories, which
 * pick a network path, a USB document-scanner path or a USB printer path from the device
 * description, a printer name or an IP address. Every public method rethrows failures as
 * QuerySdkServiceException, so callers see one exception type. Dispose releases the wrapped device
 * once.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.USB;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.Network;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.Device.USB;
using Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation;
using Norvirex.AppDevKit.Query2.ETC.OS.Win;
using Norvirex.AppDevKit.Query2.ETC.OS.Win.Port;
using Norvirex.Rendatix.AppDevKit.Query2.Device.USB;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    public class QuerySdkService : IDisposable
    {
        #region Dispose

        /// <summary>
        /// Set after the first Dispose call so that later Dispose calls or the finalizer do not
        /// dispose the device again.
        /// </summary>
        private bool disposedValue = false;

        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly",
            Justification = "将来Dispose追加するから問題なし。")]
        public void Dispose()
        {
            Dispose(true);
            // The device has already been released, so the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }

        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly",
            Justification = "将来Dispose追加するから問題なし。")]
        protected virtual void Dispose(bool disposing)
        {
            if (disposedValue == false)
            {
                _Device?.Dispose();

                disposedValue = true;
            }
        }

        /// <summary>
        /// Covers services that callers never dispose. It routes through the same guarded
        /// Dispose(bool).
        /// </summary>
        ~QuerySdkService()
        {
            Dispose(false);
        }

        #endregion

        /// <summary>
        /// Private, so every instance wraps a device that one of the factory methods below created.
        /// </summary>
        private QuerySdkService(IDevice device)
        {
            _Device = device;
        }

        public async Task<SdkDeviceStatusInformation> QueryStatusInformationAsync(CancellationToken? token = null)
        {
            try
            {
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context. The optional token is passed straight to the device.
                var statusInformation = await _Device.QueryStatus(token).ConfigureAwait(false);
                return statusInformation.ToSdkDeviceStatusInformation();
            }
            catch (Exception e)
            {
                // A QuerySdkServiceException thrown inside the device passes through unchanged.
                // Any other exception is wrapped with a mapped error type.
                throw e.ToQuerySdkServiceException();
            }
        }

        public async Task<SdkDeviceFirmwareInformation> QueryFirmwareInformationAsync(CancellationToken? token = null)
        {
            try
            {
                var firmwareInformation = await _Device.QueryFirmwareInformation(token).ConfigureAwait(false);
                return firmwareInformation.ToDeviceFirmwareInformation();
            }
            catch (Exception e)
            {
                throw e.ToQuerySdkServiceException();
            }
        }

        private IDevice _Device { get; }

        #region Factory

        /// <summary>
        /// Dispatch order matters. IPv4 devices go to the network path. Any remaining device in the
        /// DocumentScanner category takes the scanner path. All others are treated as USB printers
        /// and looked up by vendor ID, product ID and serial number.
        /// </summary>
        public static async Task<QuerySdkService> CreateQuerySdkServiceAsync(QuerySdkDeviceInformation deviceInfo,
            CancellationToken? token = null)
        {
            try
            {
                if (deviceInfo.ConnectionInfo.Interface == ConnectionType.IPv4Network)
                {
                    return await QuerySdkService.CreateQuerySdkServiceByIPAddressAsync(deviceInfo.ConnectionInfo.IPAddress, token)
                        .ConfigureAwait(false);
                }

                if (deviceInfo.Category == QuerySdkDeviceInformation.DeviceCategory.DocumentScanner)
                {
                    // The IDs are passed as text. For example, VendorID 255 becomes "VID_00ff", as
                    // ConnectionInformationHelper produces it.
                    return await QuerySdkService.CreateQuerySdkServiceForDocumentScannerAsync(
                        deviceInfo.ConnectionInfo.GetVendorIDString(),
                        deviceInfo.ConnectionInfo.GetProductIDString(), token).ConfigureAwait(false);
                }

                return
                    await QuerySdkService.CreateQuerySdkServicByPrinterNameForUSBAsync(deviceInfo, token)
                        .ConfigureAwait(false);
            }
            catch (Exception e)
            {
                throw e.ToQuerySdkServiceException();
            }
        }

        public static async Task<QuerySdkService> CreateQuerySdkServiceByIPAddressAsync(string ipAddress,
            CancellationToken? token = null)
        {
            try
            {
                var factory = new ZenreNiaClientFactory(null);
                // The address string is parsed before any connection is made. A parse failure is
                // caught below and converted like any other error.
                BrIPAddress ipAddr = BrIPAddress.Create(ipAddress);
                var device = await NetworkDeviceCreater.CreateDeviceAsync(factory, ipAddr, null, token)
                    .ConfigureAwait(false);
                return new QuerySdkService(device);
            }
            catch (Exception e)
            {
                throw e.ToQuerySdkServiceException();
            }
        }

        public static async Task<QuerySdkService> CreateQuerySdkServiceByPrinterNameAsync(string printerName,
            CancellationToken? token = null)
        {
            try
            {
                // Looks up the installed Windows printer by name. A null result means no printer
                // with that name exists.
                var printerInfo = (new PrinterDriverInformationEnumerator()).GetWindowsPrinterInformation(printerName);

                if (printerInfo == null)
                {
                    // This leaves the catch unchanged, because the converter returns
                    // QuerySdkServiceException instances as they are.
                    throw new QuerySdkServiceException(QuerySDKErrorType.FailedToCommunicate, "The device isn't found.");
                }

                // For a network port, the port's Destination is used as the IP address for the
                // network path.
                if (printerInfo.Port is NetworkPort)
                {
                    return await CreateQuerySdkServiceByIPAddressAsync(printerInfo.Port.Destination, token)
                        .ConfigureAwait(false);
                }
                if (printerInfo.Port is USBPort)
                {
                    return await CreateQuerySdkServicByPrinterNameForUSBAsync(printerName, token).ConfigureAwait(false);
                }
                // Printers on any other kind of port produce a null service rather than an
                // exception.
                return null;
            }
            catch (Exception e)
            {
                throw e.ToQuerySdkServiceException();
            }
        }

        /// <summary>
        /// Has no catch of its own. Its only caller, CreateQuerySdkServiceAsync, converts its
        /// exceptions.
        /// </summary>
        private static async Task<QuerySdkService> CreateQuerySdkServiceForDocumentScannerAsync(string vendorID,
            string productID, CancellationToken? token = null)
        {
            // Uses the fixed WinUSB interface GUID for the scanner models, together with the
            // vendor and product ID strings.
            var device = await USBDeviceCreater.CreateDocumentScannerDeviceAsync(
                    vendorID, productID, ScannerWinUSBGuids.RendatixDSModelWinUSBGuid, null, null, token)
                .ConfigureAwait(false);
            return new QuerySdkService(device);
        }

        private static async Task<QuerySdkService> CreateQuerySdkServicByPrinterNameForUSBAsync(string printerName,
            CancellationToken? token = null)
        {
            try
            {
                IDevice device = await USBDeviceCreater.CreatePrinterDeviceAsync(
                        printerName, null, null, token)
                    .ConfigureAwait(false);
                return new QuerySdkService(device);
            }
            catch (Exception e)
            {
                throw e.ToQuerySdkServiceException();
            }
        }

        /// <summary>
        /// Not async. It returns the inner task directly, or null when no installed printer matches
        /// the device's vendor ID, product ID and serial number.
        /// </summary>
        private static Task<QuerySdkService> CreateQuerySdkServicByPrinterNameForUSBAsync(
            QuerySdkDeviceInformation deviceInfo, CancellationToken? token = null)
        {
            var printername =
                (new PrinterDriverInformationEnumerator()).GetPrinterName(deviceInfo.ConnectionInfo.VendorID,
                    deviceInfo.ConnectionInfo.ProductID, deviceInfo.SerialNumber);
            if (printername == null)
                return null;
            return CreateQuerySdkServicByPrinterNameForUSBAsync(printername, token);
        }

        #endregion
    }
}
