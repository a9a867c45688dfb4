/*
 * Offers a device that holds only the factory, the address and a diagnosis command, and creates
 * what it needs per query: a new firmware MIB command or a new PJL connection for each call, which
 * is why Dispose has nothing to release.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.FirmVersionMIB;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.PJL.CommunicationByPJL;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Rendatix.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;

namespace Rendatix.AppDevKit.Query2.Device.Network
{
    /// <summary>
    /// ネットワーク接続の日常的に使用するAPIだけを提供するデバイスクラスです。
    /// </summary>
    public class SimpleNetworkDevice : ISimpleDevice
    {
        ///<inheritdoc />
        public SimpleNetworkDevice(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, IDiagnosisPJLCommand diagnosisPJLCommand = null)
        {
            this._Factory           = factory;
            this.IPAddress          = ipAddress;
            // A caller may inject the diagnosis command; null falls back to a new
            // DiagnosisPJLCommand.
            this.DiagnosisPJLCommand = diagnosisPJLCommand ?? new DiagnosisPJLCommand();
        }

        ///<inheritdoc />
        public void Dispose()
        {
        }

        ///<inheritdoc />
        public IBrIPAddress IPAddress { get; }

        /// <summary>
        /// スキャナーなどの周辺機器接続機能を持つファクトリーオブジェクト
        /// </summary>
        private IZenreNiaClientFactory _Factory { get; }

        /// <summary>
        /// DiagnosisPJLコマンドクラス
        /// </summary>
        private IDiagnosisPJLCommand DiagnosisPJLCommand { get; }

        ///<inheritdoc />
        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            var mibCommand = new FirmVersionMibCommand();
            // The task is returned without awaiting, so any error surfaces only when the caller
            // awaits it.
            return mibCommand.QueryAsync(_Factory, IPAddress, token);
        }

        /// <inheritdoc />
        public async Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = null)
        {
            using (var communicationByPJL = new NetworkCommunicationByPJL(_Factory, IPAddress))
            {
                // Awaiting inside the using block keeps the PJL connection open until the query
                // finishes; returning the task directly would dispose the connection while the
                // query might still be running.
                return await DiagnosisPJLCommand.QueryAsync(communicationByPJL, token);
            }
        }
    }
}
