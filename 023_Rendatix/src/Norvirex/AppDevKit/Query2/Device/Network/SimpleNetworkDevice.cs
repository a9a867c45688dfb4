/*
 * Provides a lightweight device bound only to a client factory and an IP address. It holds no
 * queried state, and each operation builds a fresh command per call. Firmware information and
 * clock setting use MIB commands. Diagnosis uses a PJL connection that is opened and disposed
 * inside the call. An injected IDiagnosisPJLCommand replaces the default, so a different diagnosis
 * implementation can be supplied.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FirmVersionMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SyncDeviceDateTimeMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.PJL.CommunicationByPJL;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Device.Network
{
    public class SimpleNetworkDevice : ISimpleDevice, IDisposable
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="ipAddress"></param>
        /// <param name="diagnosisPJLCommand"></param>
        public SimpleNetworkDevice(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, IDiagnosisPJLCommand diagnosisPJLCommand = null)
        {
            _Factory = factory;
            IPAddress = ipAddress;
            // When none is injected, the default diagnosis command is constructed with two null
            // arguments.
            DiagnosisPJLCommand = diagnosisPJLCommand ?? new DiagnosisPJLCommand(null, null);            
        }

        #region ISimpleDevice
        /// <summary>
        /// There is nothing to release here: no connection is kept open between calls.
        /// </summary>
        public void Dispose()
        {
        }

        public IBrIPAddress IPAddress { get; }

        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            // The task is returned without awaiting, so any failure surfaces where the caller
            // awaits it.
            return new FirmVersionMibCommand().QueryAsync(_Factory, IPAddress, token);
        }

        /// <summary>
        /// 診断情報取得関数
        /// IPソケットで取得する
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = null)
        {
            // The await sits inside the using block, so the PJL connection is disposed only after
            // the query completes or throws. Returning the task without awaiting would close the
            // connection too early.
            using (var communication = new NetworkCommunicationByPJL(_Factory, IPAddress))
            {
                return await DiagnosisPJLCommand.QueryAsync(communication, token);
            }
        }

        /// <summary>
        /// デバイスに対しての時刻設定を行う
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public Task<bool> SetCurrentTime(CancellationToken? token = null)
        {
            // The result is whatever SyncDateAsync reports. NetworkDeviceCreater uses the same
            // command for scanners during creation.
            return new SyncDeviceDateTimeMibCommand().SyncDateAsync(_Factory, IPAddress, token);
        }

        #endregion

        /// <summary>
        /// 診断情報取得する担当
        /// </summary>
        private IDiagnosisPJLCommand DiagnosisPJLCommand { get; }

        /// <summary>
        /// Set once in the constructor and used by every query method.
        /// </summary>
        private IZenreNiaClientFactory _Factory { get; }
        
    }
}
