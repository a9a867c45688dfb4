/*
 * A minimal USB device that sends firmware and diagnosis PJL queries over one injected PJL
 * communication object. Each query passes that same communication to its command and awaits the
 * result. Command objects not supplied to the constructor fall back to default implementations.
 * The device takes ownership of the communication and disposes it in Dispose, so it must not be
 * used after that.
 */
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Rendatix.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Device.USB
{
    /// <summary>
    /// USBデバイス簡易クラス
    /// </summary>
    public class SimpleUSBDevice : ISimpleDevice
    {
        /// <summary>
        /// ファームウエア取得PJLコマンド I/F
        /// </summary>
        private IFirmVersionPJLCommand FirmVersionPJLCommand { get; }

        /// <summary>
        /// Used only by QueryDiagnosisInformation, and replaced by the default command when the
        /// constructor receives null.
        /// </summary>
        private IDiagnosisPJLCommand DiagnosisPJLCommand { get; }

        /// <summary>
        /// USB通信PJLクラス I/F
        /// </summary>
        private ICommunicationByPJL Communication { get; }

        /// <summary>
        /// USB通信先
        /// </summary>
        private string Destination { get; }

        /// <summary>
        /// USB簡易デバイス情報 コンストラクタ
        /// </summary>
        /// <param name="destination">USB通信先</param>
        /// <param name="communication">USB通信PJLクラス I/F</param>
        /// <param name="firmVersionPJLCommand">ファームウエア情報取得PJLコマンド I/F</param>
        /// <param name="diagnosisPJLCommand">診断情報取得PJLコマンド I/F</param>
        public SimpleUSBDevice(string destination, ICommunicationByPJL communication, IFirmVersionPJLCommand firmVersionPJLCommand = null, IDiagnosisPJLCommand diagnosisPJLCommand = null)
        {
            // Null commands are replaced with new default ones, so a caller may pass only the
            // destination and the communication, as USBDeviceCreater does.
            this.FirmVersionPJLCommand = firmVersionPJLCommand ?? new Communication.Command.PJLCommand.FirmVersionPJL.FirmVersionPJLCommand();
            this.DiagnosisPJLCommand = diagnosisPJLCommand ?? new Communication.Command.PJLCommand.DiagnosisPJL.DiagnosisPJLCommand();
            // Kept only for this instance; none of the members here read it.
            this.Destination = destination;
            // The communication is not checked for null and becomes owned by this device; Dispose
            // releases it.
            this.Communication = communication;
        }

        /// <summary>
        /// USB通信クラスを破棄する
        /// </summary>
        public void Dispose()
        {
            // USB通信クラスを破棄
            this.Communication.Dispose();
        }

        /// <summary>
        /// ファームウェア情報を取得する
        /// </summary>
        /// <param name="token">CancellationToken</param>
        /// <returns>ファームウエア情報</returns>
        public async Task<FirmwareInformation> QueryFirmwareInformation(CancellationToken? token = null)
        {
            // Firmware and diagnosis queries share this one communication object.
            return await FirmVersionPJLCommand.QueryAsync(this.Communication, token);
        }

        /// <summary>
        /// 診断情報を取得する
        /// </summary>
        /// <param name="token">CancellationToken</param>
        /// <returns>診断情報</returns>
        public async Task<DiagnosisData> QueryDiagnosisInformation(CancellationToken? token = null)
        {
            // The diagnosis command receives the same communication as the firmware query, with
            // the optional token passed through unchanged.
            return await DiagnosisPJLCommand.QueryAsync(this.Communication, token);
        }
    }
}
