/*
 * A full USB device that reads status and firmware through PJL commands sent over a PJL
 * communication object it owns. Status queries use the injected status command, chosen for this
 * printer when the device is created. Firmware queries use the injected firmware command. Scan
 * counts are never available: IsSupportedScanCount returns false and QueryScanCount throws. The
 * status command and communication timeout are exposed so USBDeviceCreater can save the device as
 * a serializable object and rebuild it later.
 */
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using System;

namespace Rendatix.AppDevKit.Query2.Device.USB
{
    /// <summary>
    /// USBデバイスクラス
    /// </summary>
    public class USBDevice : IDevice
    {
        /// <summary>
        /// USB通信クラス（PJL利用）
        /// </summary>
        private ICommunicationByPJL Communication { get; }

        /// <summary>
        /// ステータス情報取得PJLコマンド I/F
        /// </summary>
        private IStatusInformationPJLCommand StatusInformationPJLCommand { get; }

        /// <summary>
        /// ファームウェア情報取得 PJLコマンド I/F
        /// </summary>
        private IFirmVersionPJLCommand FirmVersionPJLCommand { get; }

        /// <summary>
        /// USBデバイスクラスのコンストラクタ
        /// </summary>
        /// <param name="destination">通信先</param>
        /// <param name="communication">USB通信クラス（PJL利用）</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="statusInformationPJLCommand">ステータス情報取得PJLコマンド I/F</param>
        /// <param name="firmVersionPJLCommand">ファームウェア情報取得PJLコマンド I/F</param>
        public USBDevice(string destination, ICommunicationByPJL communication, DeviceInformation deviceInfo, IStatusInformationPJLCommand statusInformationPJLCommand, IFirmVersionPJLCommand firmVersionPJLCommand)
        {
            // No argument is checked. A null communication fails only when a query, the timeout
            // property or Dispose first touches it.
            this.Communication = communication;
            this.Destination = destination;
            this.DeviceInformation = deviceInfo;
            this.StatusInformationPJLCommand = statusInformationPJLCommand;
            this.FirmVersionPJLCommand = firmVersionPJLCommand;
        }

        /// <summary>
        /// 通信先
        /// </summary>
        public string Destination { get; }

        /// <summary>
        /// デバイス情報
        /// </summary>
        public DeviceInformation DeviceInformation { get; }

        /// <summary>
        /// 通信時のタイムアウト
        /// </summary>
        public TimeSpan CommuncationTimeout { get { return this.Communication.CommunicationTimeout; } }

        /// <summary>
        /// デバイスクラスを破棄
        /// </summary>
        public void Dispose()
        {
            // Disposing the device disposes its communication, so that object passes into this
            // device's ownership when it is constructed.
            this.Communication.Dispose();
        }

        /// <summary>
        /// スキャン枚数を取得可能かどうか
        /// </summary>
        /// <returns>スキャン枚数を取得可能か</returns>
        public bool IsSupportedScanCount()
        {
            // Callers should check this before QueryScanCount, which throws for USB devices.
            return false; // USBは構成上取得不可
        }

        /// <summary>
        /// ステータス情報（USBデバイスクラス標準の取得方法が無い場合のみ利用する方法）の
        /// ステータス情報取得PJLコマンド I/F を取得する
        /// </summary>
        /// <returns>ステータス情報取得PJLコマンド I/F</returns>
        public IStatusInformationPJLCommand GetStatusInformationPJLCommand()
        {
            // Returns the same command instance used by QueryStatus, which lets USBDeviceCreater
            // serialize it.
            return StatusInformationPJLCommand;
        }

        /// <summary>
        /// ファームウェア情報を取得する
        /// </summary>
        /// <param name="token">CancellationToken</param>
        /// <returns>ファームウェア情報</returns>
        public async Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            // The communication and token go to the firmware command unchanged, and its result is
            // awaited and returned.
            return await FirmVersionPJLCommand.QueryAsync(this.Communication, token);
        }

        /// <summary>
        /// スキャン枚数を取得する
        /// </summary>
        /// <param name="token">CancellationToken</param>
        /// <returns>スキャン枚数</returns>
        public Task<List<ScanCountInformation>> QueryScanCount(CancellationToken? token = null)
        {
            // The method is not async, so the exception is thrown at call time rather than stored
            // in a faulted task.
            throw new NotSupportedException();
        }

        /// <summary>
        /// ステータス情報を取得する
        /// </summary>
        /// <param name="token">CancellationToken</param>
        /// <returns>ステータス情報</returns>
        public async Task<StatusInformation> QueryStatus(CancellationToken? token = null)
        {
            // The status command receives the same communication used for firmware queries, so
            // both share one connection.
            return await StatusInformationPJLCommand.QueryAsync(this.Communication, token);
        }
    }
}
