/*
 * Builds USB device objects for a named printer. The full path first opens a temporary connection,
 * queries model information and turns it into device information. Over that same connection it
 * selects a status PJL command for the printer. That connection is then disposed, and CreateDevice
 * opens a new long-lived one configured with the status command's base strings for the USBDevice
 * to own. Create and CreateSerializableObject turn a device into a serializable object and back,
 * and rebuilding reuses CreateDevice without contacting the printer. The simple path opens a
 * connection with a false flag and null base strings and sends no query.
 */
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.Real;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Device.USB
{
    /// <summary>
    /// USBデバイスクラス生成クラス
    /// </summary>
    public class USBDeviceCreater
    {
        /// <summary>
        /// デバイスクラス作成に必要となるデバイス情報、ステータス情報取得PJLコマンドオブジェクトを保持するコンテナクラス
        /// </summary>
        private class DeviceInfoAndStatusCommand
        {
            /// <summary>
            /// デバイス情報
            /// </summary>
            public DeviceInformation DeviceInformation { get; set; }

            /// <summary>
            /// ステータス情報取得PJLコマンド I/F
            /// </summary>
            public IStatusInformationPJLCommand StatusInformationPJLCommand { get; set; }
        }

        /// <summary>
        /// プリンターのQuery結果からデバイスクラス作成
        /// </summary>
        /// <param name="printerName">プリンター名</param>
        /// <param name="culture">カルチャー情報（利用する言語設定）</param>
        /// <param name="communicationTimeout">通信時の時間的猶予</param>
        /// <param name="token">CancellationToken</param>
        /// <returns>Queryしたプリンター情報よりデバイスクラス</returns>
        public static async Task<IDevice> CreatePrinterDeviceAsync(string printerName, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // The probing connection is disposed inside this call, before CreateDevice opens a
            // fresh one for the same printer name.
            var deviceInfoAndStatusCommand = await QueryDeviceInfoAndStatusCommandAsync(printerName, culture, communicationTimeout, token);

            // The same timeout is applied to the device's own connection as was used while
            // probing.
            return CreateDevice(printerName, deviceInfoAndStatusCommand, communicationTimeout);
        }

        /// <summary>
        /// プリンターのQuery結果から簡易USBデバイス（コマンド送信に利用できる最低限のデバイス）作成
        /// </summary>
        /// <param name="printerName">プリンター名</param>
        /// <param name="communicationTimeout">通信時の時間的猶予</param>
        /// <param name="token">CancellationToken</param>
        /// <returns>簡易デバイスクラス</returns>
        public static ISimpleDevice CreateSimplePrinterDevice(string printerName, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // The false argument differs from the true used for full devices. Its meaning lies in
            // FenviRa.
            var communication = new UsbCommunicationByPJL(new FenviRa(printerName, false), null, communicationTimeout);
            // No PJL query is sent while creating it. The simple device uses its default firmware
            // and diagnosis commands over this connection.
            return new SimpleUSBDevice(printerName, communication);
        }


        /// <summary>
        /// デバイス情報とステータス情報のコンテナクラスを取得
        /// </summary>
        /// <param name="printerName">プリンター名</param>
        /// <param name="culture">カルチャー情報（利用する言語設定）</param>
        /// <param name="communicationTimeout">通信時の時間的猶予</param>
        /// <param name="token">CancellationToken</param>
        /// <returns>コンテナクラス</returns>
        private static async Task<DeviceInfoAndStatusCommand> QueryDeviceInfoAndStatusCommandAsync(string printerName, CultureInfo culture = null, TimeSpan? communicationTimeout = null, CancellationToken? token = null)
        {
            // The probing wrapper receives null base strings because the status command is not
            // known yet. Both objects are disposed when the method leaves, including on exception
            // or cancellation.
            using (var usbCommunication = new FenviRa(printerName, true))
            using (var usbCommunicationByPJL = new UsbCommunicationByPJL(usbCommunication, null, communicationTimeout))
            {
                // モデル情報を取得（モデル情報は他の情報も内包されている）
                var modelInfo = await new ModelInfoPJLCommand().QueryAsync(usbCommunicationByPJL, token);

                // デバイス情報を組み立てる
                var deviceInfo = modelInfo.ToDeviceInformation();

                // ステータス情報取得に利用するPJLコマンドの初期化
                var statusInformationPJLCommand =
                    await
                        new StatusInformationPJLCommadCreater()
                            .CreateAsync(usbCommunicationByPJL, culture, token);

                // Only the derived data leaves this method; the connection that produced it is
                // already closed.
                return new DeviceInfoAndStatusCommand
                {
                    DeviceInformation = deviceInfo,
                    StatusInformationPJLCommand = statusInformationPJLCommand
                };
            }
        }

        /// <summary>
        /// デバイス情報とステータス情報のコンテナクラスよりデバイスクラスを作成
        /// </summary>
        /// <param name="printerName">プリンター名</param>
        /// <param name="deviceInfoAndStatusCommand">デバイス情報とステータス情報のコンテナクラス</param>
        /// <param name="communicationTimeout">通信時の時間的猶予</param>
        /// <returns>デバイスクラス</returns>
        private static IDevice CreateDevice(string printerName, DeviceInfoAndStatusCommand deviceInfoAndStatusCommand, TimeSpan? communicationTimeout = null)
        {
            // The chosen status command's base strings configure the new connection. The USBDevice
            // then owns this connection and disposes it.
            var usbCommunicationByPJLDevice = new UsbCommunicationByPJL(new FenviRa(printerName, true), deviceInfoAndStatusCommand.StatusInformationPJLCommand.PjlCommandBaseStrings, communicationTimeout);
            // A new firmware command is created for every device, since the container carries only
            // the status command.
            return new USBDevice(printerName, usbCommunicationByPJLDevice, deviceInfoAndStatusCommand.DeviceInformation, deviceInfoAndStatusCommand.StatusInformationPJLCommand, new FirmVersionPJLCommand());
        }


        /// <summary>
        /// USBデバイスのSerializableObjectを元にデバイスクラスを作成
        /// </summary>
        /// <param name="obj">USBデバイスのSerializableObject</param>
        /// <returns>デバイスクラス</returns>
        public static IDevice Create(USBDeviceDeviceSerializableObject obj)
        {
            // The status command is rebuilt from its serialized form, so no query is sent to the
            // printer.
            var statusPJLCommand = new StatusInformationPJLCommadCreater().Create(obj.StatusInformationPJLCommand);

            // The saved device information is reused as stored, without refreshing it from the
            // device.
            var container = new DeviceInfoAndStatusCommand
            {
                DeviceInformation = obj.DeviceInformation,
                StatusInformationPJLCommand = statusPJLCommand
            };

            // The saved TimeSpan converts to a non-null TimeSpan?, so a rebuilt device always
            // passes an explicit timeout.
            return CreateDevice(obj.Destination, container, obj.CommunicationTimeout);
        }

        /// <summary>
        /// USBデバイスクラスとステータス情報PJLコマンドをSerializableObjectを作成
        /// </summary>
        /// <param name="device">USBデバイスクラス</param>
        /// <returns>USBデバイスのSerializableObject</returns>
        public static USBDeviceDeviceSerializableObject CreateSerializableObject(USBDevice device)
        {
            // The device's own status command is converted back into the form that Create accepts.
            var serializablePJL =
                new StatusInformationPJLCommadCreater().CreateSerializableObject(device.GetStatusInformationPJLCommand());
                // CommuncationTimeout is read from the device's communication, so the saved value
                // is the timeout actually in effect, even if null was passed at creation.
                return new USBDeviceDeviceSerializableObject
                {
                    Destination = device.Destination,
                    DeviceInformation = device.DeviceInformation,
                    StatusInformationPJLCommand = serializablePJL,
                    CommunicationTimeout = device.CommuncationTimeout
                };
        }
    }
}
