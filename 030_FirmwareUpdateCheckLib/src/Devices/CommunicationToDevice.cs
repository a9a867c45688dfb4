/*
 * Opens a device query service suited to the driver's port and reads the device's firmware
 * information through it. QueryFirmwareInformationAsync builds the service with CreateService and
 * disposes of it once the query completes or fails.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;
using FirmwareUpdateCheckLib.Drivers;
using FirmwareUpdateCheckLib.Drivers.Ports;
using ScannerInfoWrapper;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib.Devices
{
    class CommunicationToDevice : ICommunicationToDevice
    {
        public async Task<FirmwareInformation> QueryFirmwareInformationAsync(DriverInformation driverInfo, CancellationToken? token = null)
        {
            using (var service = CreateService(driverInfo))
            {
                // The using block spans the await, so the service is disposed only after the query
                // finishes; ConfigureAwait(false) keeps the continuation off the caller's context.
                return await service.QueryFirmwareInformation(token).ConfigureAwait(false);
            }
        }

        Norvirex.AppDevKit.Query2.LibraryInterface.ISimpleQueryService CreateService(DriverInformation driverInfo)
        {
            // ETC ports, which PortGetter returns when no other getter matched, fall to the
            // default branch and throw, as does any other value.
            switch (driverInfo.Port.Type)
            {
                case PortType.NET:
                    var param = driverInfo.Port.Destination;
                    return SimpleQueryService.CreateService(param);
                case PortType.USB:
                    // USB devices are located by the driver's friendly name, with a one-minute
                    // timeout.
                    return SimpleQueryService.CreateServiceForUsbDevice(driverInfo.FriendlyName, TimeSpan.FromMinutes(1));
                case PortType.WINUSB:
                    // The "Rendatix " prefix is removed so the friendly name matches the model name
                    // the scanner lookup expects.
                    var modelName = driverInfo.FriendlyName.Replace("Rendatix ", "");
                    ScannerInformation deviceInfo = ScannerInformation.GetScannerInformation(modelName);
                    return SimpleQueryService.CreateServiceForWinUsbDevice(deviceInfo.VID, deviceInfo.PID);
                default:
                    throw new NotSupportedException("プリンタードライバーのポートが非対応のポートである");
            }
        }

    }
}
