/*
 * Wraps one PJL connection as a lightweight device that reads the firmware version, reads
 * diagnosis data and sets the device clock to the host's time. Each query passes the shared
 * Communication to a command object and returns that command's task directly, so no work happens
 * here beyond delegation. Command objects can be injected for the firmware and diagnosis queries;
 * when they are omitted, the constructor builds defaults. The instance owns the connection, and
 * Dispose disposes it.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Device.USB 
{
    public class SimpleUSBDevice : ISimpleDevice, IDisposable
    {
        private IFirmVersionPJLCommand FirmVersionPJLCommand { get; }
        private IDiagnosisPJLCommand DiagnosisPJLCommand { get; }
        private ICommunicationByPJL Communication { get; }
        private string Destination { get; }

        public SimpleUSBDevice(string destination, ICommunicationByPJL communication, IFirmVersionPJLCommand firmVersionPJLCommand = null, IDiagnosisPJLCommand diagnosisPJLCommand = null)
        {
            FirmVersionPJLCommand = firmVersionPJLCommand ?? new FirmVersionPJLCommand();
            DiagnosisPJLCommand = diagnosisPJLCommand ?? new DiagnosisPJLCommand(null, null);
            Destination = destination;
            Communication = communication;
        }

        public void Dispose()
        {
            // No guard against repeat calls, so each Dispose call goes straight to the connection.
            Communication.Dispose();
        }

        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            return FirmVersionPJLCommand.QueryAsync(Communication, token);
        }

        public Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = null)
        {
            return DiagnosisPJLCommand.QueryAsync(Communication, token);
        }

        public Task<bool> SetCurrentTime(CancellationToken? token=null)
        {
            // A new SyncDeviceDateTimePJLCommand is built on each call, unlike the firmware and
            // diagnosis commands, which are kept for the instance's lifetime.
            return new SyncDeviceDateTimePJLCommand().SetCurrentTimeAsync(Communication, token);
        }
    }
}
