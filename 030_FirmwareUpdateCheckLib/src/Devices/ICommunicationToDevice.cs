/*
 * Contract for reading a device's firmware information through its driver's port, asynchronously
 * and with an optional cancellation token.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using FirmwareUpdateCheckLib.Drivers;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib.Devices
{
    public interface ICommunicationToDevice
    {
        Task<FirmwareInformation> QueryFirmwareInformationAsync(DriverInformation driverInfo, CancellationToken? token = null);

    }
}
