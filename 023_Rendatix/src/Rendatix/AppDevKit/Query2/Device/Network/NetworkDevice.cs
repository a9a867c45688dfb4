/*
 * Represents a device reached over the network. It holds a client factory, an IP address, device
 * information and two injected MIB command objects. The status and scan-count queries pass the
 * factory and address to those injected commands and return their tasks unchanged. The firmware
 * query instead builds a new firmware MIB command on each call. Scan support is decided only by
 * whether the injected scan command implements INotSupportedCommand. The communication timeout is
 * read live from the factory. Dispose only marks the object as disposed and releases nothing.
 */
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Device.Network
{
    /// <summary>
    /// NetworkDeviceクラス
    /// </summary>
    public class NetworkDevice : IDevice
    {
        /// <summary>
        /// SNMPクライアントファクトリー I/F
        /// </summary>
        private IZenreNiaClientFactory _Factory { get; }

        /// <summary>
        /// ステータス情報取得MIBコマンド I/F
        /// </summary>
        private Communication.Command.MIBCommand.StatusInformationMIB.IStatusInformationMibCommand _StatusInformationMibCommand { get; }
        
        /// <summary>
        /// Scan枚数取得MIBコマンド I/F
        /// </summary>
        private Communication.Command.MIBCommand.ScanCountMIB.IScanCountMibCommand _ScanCountMibCommand { get; }

        /// <summary>
        /// ネットワークデバイス情報
        /// </summary>
        public NetworkDevice(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, DeviceInformation deviceInfo, Communication.Command.MIBCommand.StatusInformationMIB.IStatusInformationMibCommand statusInformationMibCommand, Communication.Command.MIBCommand.ScanCountMIB.IScanCountMibCommand scanCountMibCommand)
        {
            // Arguments are stored without checks. A null command throws NullReferenceException
            // only when its query is first run.
            this._Factory = factory;
            this.IPAddress = ipAddress;
            this.DeviceInformation = deviceInfo;
            this._StatusInformationMibCommand = statusInformationMibCommand;
            this._ScanCountMibCommand = scanCountMibCommand;
        }

        /// <summary>
        /// ステータス情報(ネットワークデバイス標準以外の取得方法も含む)を取得可能なMIBコマンドを取得する
        /// </summary>
        /// <returns>ステータス情報取得MIBコマンド I/F</returns>
        public Communication.Command.MIBCommand.StatusInformationMIB.IStatusInformationMibCommand GetStatusInformationMibCommand()
        {
            // Returns the exact instance given to the constructor, so callers share it with this
            // device.
            return _StatusInformationMibCommand;
        }

        /// <summary>
        /// Scan枚数(ネットワークデバイス標準以外の取得方法も含む)を取得可能なMIBコマンドを取得する
        /// </summary>
        /// <returns>Scan枚数取得MIBコマンド I/F</returns>
        public Communication.Command.MIBCommand.ScanCountMIB.IScanCountMibCommand GetScanCountMibCommand()
        {
            // The same scan command instance that QueryScanCount uses is returned here.
            return _ScanCountMibCommand;
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public IBrIPAddress IPAddress { get; }

        /// <summary>
        /// デバイス情報
        /// </summary>
        public DeviceInformation DeviceInformation { get; }

        /// <summary>
        /// ステータス情報を取得する
        /// </summary>
        /// <param name="token">CancellationToken</param>
        /// <returns>ステータス情報</returns>
        public Task<StatusInformation> QueryStatus(CancellationToken? token = null)
        {
            // The command's task is passed through without await, so errors inside it reach the
            // caller when the caller awaits.
            return _StatusInformationMibCommand.QueryAsync(_Factory, IPAddress, token);
        }

        /// <summary>
        /// ファームウェア情報を取得する
        /// </summary>
        /// <param name="token">CancellationToken</param>
        /// <returns>ファームウェア情報</returns>
        public Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            // A fresh command is created on every call, so firmware queries cannot be substituted
            // through the constructor the way status and scan queries can.
            return new Communication.Command.MIBCommand.FirmVersionMIB.FirmVersionMibCommand().QueryAsync(_Factory, IPAddress, token);
        }

        /// <summary>
        /// Scan枚数情報を取得する
        /// </summary>
        /// <param name="token">CancellationToken</param>
        /// <returns>Scan枚数情報</returns>
        public Task<List<ScanCountInformation>> QueryScanCount(CancellationToken? token = null)
        {
            // This calls the command even when it is an INotSupportedCommand; how that behaves
            // depends on the command.
            return _ScanCountMibCommand.QueryAsync(_Factory, IPAddress, token);
        }

        /// <summary>
        /// スキャン枚数を取得可能かどうか
        /// </summary>
        /// <returns>スキャン枚数を取得可能か</returns>
        public bool IsSupportedScanCount()
        {
            // Only the command's type decides support. No query is sent to the device to find out.
            return !(this._ScanCountMibCommand is Communication.Command.Common.INotSupportedCommand);
        }

        /// <summary>
        /// 通信時のタイムアウト
        /// </summary>
        public TimeSpan CommunicationTimeout { get { return this._Factory.ConnectionTimeout; } }

        #region Dispose用の処理
        #region IDisposable Support
        /// <summary>
        /// リソース破棄済みか
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">managed objectの破棄を呼び出し元がの使用中か</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is not consulted and no field is released. A second call sees
            // disposedValue already set and does nothing.
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Always passes true, marking the call as an explicit dispose.
            Dispose(true);
        }
        #endregion
        #endregion
    }
}
