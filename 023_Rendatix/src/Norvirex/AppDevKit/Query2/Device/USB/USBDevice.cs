/*
 * Presents a USB device reached over PJL as an IDevice that supports only status and firmware
 * queries, which is what QueryCapabilities advertises. The connection, device information and
 * command objects are injected, typically by USBDeviceCreater. Each supported query passes the
 * connection to its command object and returns that task. Scan count, fax memory and secure
 * function lock queries throw NotSupportedException, and QuerySubscInfo returns fixed flags. The
 * device owns the connection and disposes it once, either through Dispose or, if that is never
 * called, through the finalizer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
    public class USBDevice : IDevice, IDisposable
    {
        ICommunicationByPJL Communication
        {
            get;
        }
        IStatusInformationPJLCommand StatusInformationPJLCommand { get; }
        IFirmVersionPJLCommand FirmVersionPJLCommand { get; }

        public string Destination
        {
            get;
        }

        public USBDevice(string destination, ICommunicationByPJL communication, DeviceInformation deviceInfo, IStatusInformationPJLCommand statusInformationPJLCommand, IFirmVersionPJLCommand firmVersionPJLCommand)
        {
            Communication = communication;
            Destination = destination;
            DeviceInformation = deviceInfo;
            StatusInformationPJLCommand = statusInformationPJLCommand;
            FirmVersionPJLCommand = firmVersionPJLCommand;
        }

        /// <summary>
        /// Exposed so USBDeviceCreater.CreateSerializableObject can save the status command's
        /// settings.
        /// </summary>
        public IStatusInformationPJLCommand GetStatusInformationPJLCommand()
        {
            return StatusInformationPJLCommand;
        }

        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            return FirmVersionPJLCommand.QueryAsync(Communication, token);
        }

        public Task<List<ScanCountInformation>> QueryScanCount(CancellationToken? token=null)
        {
            // Thrown as soon as the method is called rather than inside a returned task, so
            // callers see it before any await.
            throw new NotSupportedException();
        }

        public Task<StatusInformation> QueryStatus(CancellationToken? token = null)
        {
            return StatusInformationPJLCommand.QueryAsync(Communication, token);
        }

        public Task<Communication.Command.MIBCommand.FaxMemoryInformationMIB.FaxMemoryInformation> QueryFaxMemoryInformation(CancellationToken? token = null)
        {
            throw new NotSupportedException();
        }

        public Task<Communication.Command.MIBCommand.SecureFunctionLockMIB.SecureFucntionLockInformation> QuerySecureFunctionLockInformation(CancellationToken? token = null)
        {
            throw new NotSupportedException();
        }

        public Task<SubscInformation> QuerySubscInfo(CancellationToken? token = null)
        {
            // Returns the same five fixed flags on every call, built on a thread-pool task,
            // without any device traffic.
            return Task.Run(new Func<SubscInformation>(() => new SubscInformation(false, true, true, true, false)));
        }

        public DeviceInformation DeviceInformation
        {
            get;
        }

        /// <summary>
        /// Read from the connection on each access; CreateSerializableObject stores this value in
        /// the saved object.
        /// </summary>
        public TimeSpan CommuncationTimeout => Communication.CommunicationTimeout;

        /// <summary>
        /// A new list is built on each read; callers can check it before calling a query that would
        /// throw NotSupportedException.
        /// </summary>
        public IEnumerable<QueryParam> QueryCapabilities => new List<QueryParam>
        {
            QueryParam.GetStatus,
            QueryParam.GetFirmwareInfo
        };

        #region Dispose
        /// <summary>
        /// Set after the first disposal so that later calls, or the finalizer, do not dispose the
        /// connection again.
        /// </summary>
        private bool disposedValue;
        
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Communication.Dispose();
                disposedValue = true;
            }
        }

        ~USBDevice()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit disposal, suppressing finalization stops the finalizer from
            // running Dispose(false) later.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
