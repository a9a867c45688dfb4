/*
 * Wraps a networked device so callers can query its status, firmware, scan count, fax memory and
 * secure function lock information through MIB commands. Every query hands the shared client
 * factory and the device's IP address to a command's QueryAsync and returns that command's task as
 * is, passing the optional cancellation token through. The status, scan count and fax memory
 * commands are injected once and reused, while the firmware and secure function lock commands are
 * created fresh for each call. QueryCapabilities reports which queries apply, judged by whether
 * the injected scan count and fax memory commands implement INotSupportedCommand.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FirmVersionMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Device.Network
{
    public class NetworkDevice : IDevice, IDisposable
    {
        /// <summary>
        /// Client factory shared by every query; it also supplies CommunicationTimeout.
        /// </summary>
        private IZenreNiaClientFactory _Factory { get; }
        private IStatusInformationMibCommand _StatusInformationMibCommand { get; }
        private IScanCountMibCommand _ScanCountMibCommand { get; }
        private IFaxMemoryInformationMibCommand _FaxMemoryInformationMibCommand { get; }
        /// <summary>
        /// Stores each argument as given, with no null checks.
        /// </summary>
        public NetworkDevice(
           IZenreNiaClientFactory factory,
           IBrIPAddress ipAddress,
           DeviceInformation deviceInfo,
           IStatusInformationMibCommand statusInformationMibCommand,
           IScanCountMibCommand scanCountMibCommand,
           IFaxMemoryInformationMibCommand faxMemoryInfoMibCommand)
        {
            _Factory = factory;
            IPAddress = ipAddress;
            DeviceInformation = deviceInfo;
            _StatusInformationMibCommand = statusInformationMibCommand;
            _ScanCountMibCommand = scanCountMibCommand;
            _FaxMemoryInformationMibCommand = faxMemoryInfoMibCommand;
        }

        /// <summary>
        /// Returns the injected instance itself, the same object the queries use, including one
        /// that implements INotSupportedCommand.
        /// </summary>
        public IStatusInformationMibCommand GetStatusInformationMibCommand()
        {
            return _StatusInformationMibCommand;
        }

        public IScanCountMibCommand GetScanCountMibCommand()
        {
            return _ScanCountMibCommand;
        }

        public IFaxMemoryInformationMibCommand GetFaxMemoryInformationMibCommand()
        {
            return _FaxMemoryInformationMibCommand;
        }

        //IP                                  //
        //==================================== //
        public IBrIPAddress IPAddress { get; }

        //STATUS                                  //
        //===================================== //
        public Task<StatusInformation> QueryStatus(CancellationToken? token = null)
        {
            return _StatusInformationMibCommand.QueryAsync(_Factory, IPAddress, token);
        }

        //DEVICE INFORMATION                      //
        //===================================== //
        public DeviceInformation DeviceInformation { get; }

        //FIRWARE                      //
        //============================ //
        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            // Built per call rather than injected, so no getter exposes it and it is always listed
            // as a capability.
            return new FirmVersionMibCommand().QueryAsync(_Factory, IPAddress, token);
        }

        //SCAN COUNT                      //
        //============================ //
        public Task<List<ScanCountInformation>> QueryScanCount(CancellationToken? token = null)
        {
            return _ScanCountMibCommand.QueryAsync(_Factory, IPAddress, token);
        }

        //FAX MEMORY                      //
        //============================ //
        public Task<FaxMemoryInformation> QueryFaxMemoryInformation(CancellationToken? token = null)
        {
            return _FaxMemoryInformationMibCommand.QueryAsync(_Factory, IPAddress, token);
        }

        //SECURE FUNCTION LOCK                      //
        public Task<SecureFucntionLockInformation> QuerySecureFunctionLockInformation(CancellationToken? token = null)
        {
            // Also built per call; unlike scan count and fax memory, this query is listed in
            // QueryCapabilities without any support check.
            return new SecureFucntionLockMibCommand().QueryAsync(_Factory, IPAddress, token);
        }

        //Capabilities                      //
        public IEnumerable<QueryParam> QueryCapabilities
        {
            get
            {
                // A new list on each read, starting with the three queries that are always
                // offered; e.g. with an INotSupportedCommand scan count command and an ordinary
                // fax memory command the result is GetStatus, GetFirmwareInfo,
                // GetSecureFunctionLockInfo, GetFaxMemoryInfo.
                var result = new List<QueryParam>() { QueryParam.GetStatus, QueryParam.GetFirmwareInfo, QueryParam.GetSecureFunctionLockInfo };
                // Only a command marked INotSupportedCommand drops the capability; any other
                // implementation, or null, keeps it.
                if (!(_ScanCountMibCommand is INotSupportedCommand))
                {
                    result.Add(QueryParam.GetScanCount);
                }

                if (!(_FaxMemoryInformationMibCommand is INotSupportedCommand))
                {
                    result.Add(QueryParam.GetFaxMemoryInfo);
                }

                return result;
            }

        }

        //Connection Timeout                      //
        //============================ //
        public TimeSpan CommunicationTimeout
        {
            // Read from the factory on each access, so it follows the factory's current setting
            // rather than a value captured at construction.
            get { return _Factory.ConnectionTimeout; }
        }



        #region IDisposable Support
        private bool disposedValue = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// Only sets disposedValue the first time; nothing is released, and no query checks the
        /// flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        // このコードは、破棄可能なパターンを正しく実装できるように追加されました。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
        }
        #endregion
    }
}
