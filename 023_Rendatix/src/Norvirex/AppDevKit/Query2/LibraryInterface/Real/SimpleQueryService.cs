/*
 * Gives a small query surface for firmware, diagnosis data and setting the device clock on top of
 * an ISimpleDevice. The three static factories build the device from a network address, a USB
 * printer name, or a WinUSB vendor/product ID pair with an optional interface GUID. Each instance
 * member forwards its call to the device unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Device;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.Network;
using Norvirex.AppDevKit.Query2.Device.USB;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.Real
{
    public class SimpleQueryService : ISimpleQueryService
    {
        /// <summary>
        /// Nothing is caught here, so errors from parsing the destination or creating the device
        /// reach the caller directly.
        /// </summary>
        public static ISimpleQueryService CreateService(string destination, TimeSpan? connectionTimeout = null)
        {
            var factory = new ZenreNiaClientFactory(connectionTimeout);

            var ip = BrIPAddress.Create(destination);

            var device = NetworkDeviceCreater.CreateSimpleDeviceAsync(factory, ip);

            return new SimpleQueryService(device);
        }

        public static ISimpleQueryService CreateServiceForUsbDevice(string printerName, TimeSpan? connectionTimeout = null)
        {

            var device = USBDeviceCreater.CreateSimplePrinterDevice(printerName, connectionTimeout);

            return new SimpleQueryService(device);
        }

        /// <summary>
        /// The optional guid and timeout are passed through as given; a null value is left for the
        /// device creator to handle.
        /// </summary>
        public static ISimpleQueryService CreateServiceForWinUsbDevice(int vid, int pid, Guid? guid = null, TimeSpan? connectionTimeout = null)
        {

            var device = USBDeviceCreater.CreateSimpleScannerDevice(vid, pid, guid, connectionTimeout);

            return new SimpleQueryService(device);
        }

        /// <summary>
        /// The constructor is internal, so code outside the assembly must use the factories above.
        /// </summary>
        internal SimpleQueryService(ISimpleDevice device)
        {
            Device = device;
        }

        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = default(CancellationToken?))
            => Device.QueryFirmwareInformation(token);

        public Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = default(CancellationToken?))
            => Device.QueryDiagnosisInformation(token);

        /// <summary>
        /// Disposal goes straight to the device, with no flag here, so what a repeated Dispose does
        /// depends on the device.
        /// </summary>
        public void Dispose()
            => Device.Dispose();

        public Task<bool> SetCurrentTime(CancellationToken? token = null)
            => Device.SetCurrentTime(token);

        /// <summary>
        /// This is a getter-only auto-property assigned once in the constructor.
        /// </summary>
        private ISimpleDevice Device { get; }
    }
}
