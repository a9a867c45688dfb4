/*
 * Creates network devices and converts them to and from a serializable form. CreateDeviceAsync
 * queries the device's information by MIB, then builds the status and scan-count MIB commands and
 * hands all of them to NetworkDevice. CreateSerializableObject and Create form a round trip that
 * stores the address as text plus the serializable forms of the two commands, so a device can be
 * rebuilt without repeating those queries. CreateSimpleDeviceAsync makes a lighter device that
 * performs no communication when created.
 */
using System.Globalization;
using System.Threading.Tasks;
using System.Threading;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.Real;
using System.Runtime.Serialization;
using System;

namespace Rendatix.AppDevKit.Query2.Device.Network
{
    /// <summary>
    /// ネットワーク接続の<see cref="IDevice"/>インスタンスを生成するクラスです。
    /// </summary>
    public class NetworkDeviceCreater
    {
        /// <summary>
        /// 指定したIPアドレスへ接続確認を行い、成功した場合はネットワーク接続の<see cref="IDevice"/>インスタンスを返します。
        /// </summary>
        /// <param name="factory">指定した環境でのネットワーク機能を返すファクトリーオブジェクト</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="culture">デバイスから取得した国コードを上書きするカルチャ。</param>
        /// <param name="token">操作をキャンセルする通知を受け取るキャンセルトークン</param>
        /// <returns>接続に成功した場合は<see cref="IDevice"/>インスタンス、失敗した場合はnull。</returns>
        public static async Task<IDevice> CreateDeviceAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CultureInfo culture = null, CancellationToken? token = null)
        {
            var command = new DeviceInformationMibCommand();
            // The device information must be fetched first because the status command is created
            // from it on the next line; no exception is caught here, so a failure in any of these
            // awaited calls propagates to the caller.
            var deviceInformation = await command.QueryAsync(factory, ipAddress, token);

            // The culture, if given, goes to the status command creator along with the device
            // information; the scan-count command is created afterwards, in sequence, from the
            // address alone.
            IStatusInformationMibCommand statusMibCommand = await StatusInformationMibCommandCreater.CreateAsync(factory, ipAddress, deviceInformation, culture, token);
            IScanCountMibCommand scanCounterMIB = await ScanCountMibCommandCreater.CreateAsync(factory, ipAddress, token);

            return new NetworkDevice(factory, ipAddress, deviceInformation, statusMibCommand, scanCounterMIB);
        }

        ///<inheritdoc />
        public static ISimpleDevice CreateSimpleDeviceAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress)
        {
            // Despite the name this is synchronous: it only constructs the object, and nothing is
            // sent to the address here.
            return new SimpleNetworkDevice(factory, ipAddress);
        }
        
        ///<inheritdoc />
        public static NetworkDeviceDeviceSerializableObject CreateSerializableObject(NetworkDevice device)
        {
            // The address is stored through ToString and read back by BrIPAddress.Create in
            // Create, so the round trip depends on that text being accepted there; each MIB
            // command is stored through its own creator's serializable form.
            return new NetworkDeviceDeviceSerializableObject
            {
                Destination                = device.IPAddress.ToString(),
                DeviceInformation          = device.DeviceInformation,
                StatusInformationMibCommand = StatusInformationMibCommandCreater.CreateSerializableObject(device.GetStatusInformationMibCommand()),
                ScanCountMIB               = ScanCountMibCommandCreater.CreateSerializableObject(device.GetScanCountMibCommand()),
                CommunicationTimeout       = device.CommunicationTimeout
            };
        }

        ///<inheritdoc />
        public static IDevice Create(IZenreNiaClientFactory factory, NetworkDeviceDeviceSerializableObject obj)
        {
            // Rebuilds a NetworkDevice from stored data without contacting the device, turning
            // each stored command form back into a command through its creator.
            return new NetworkDevice(
                factory,
                BrIPAddress.Create(obj.Destination),
                obj.DeviceInformation,
                StatusInformationMibCommandCreater.Create(obj.StatusInformationMibCommand),
                ScanCountMibCommandCreater.Create(obj.ScanCountMIB));
        }

    }

    /// <summary>
    /// ネットワーク接続のシリアライズデバイスの情報です。
    /// </summary>
    [DataContract]
    public class NetworkDeviceDeviceSerializableObject : Common.SerializableObject
    {
        /// <summary>
        /// 接続するデバイスのIPアドレス
        /// </summary>
        [DataMember]
        public string Destination { get; set; }

        /// <summary>
        /// デバイスの基本情報
        /// </summary>
        [DataMember]
        public DeviceInformation DeviceInformation { get; set; }

        /// <summary>
        /// ステータス情報データクラス
        /// </summary>
        [DataMember]
        public Communication.Command.MIBCommand.StatusInformationMIB.StatusInformationMibCommandSerializableObject StatusInformationMibCommand { get; set; }

        /// <summary>
        /// スキャンカウンタコマンドクラス
        /// </summary>
        [DataMember]
        public Communication.Command.MIBCommand.ScanCountMIB.ScanCountMIBSerializableObject ScanCountMIB { get; set; }

        /// <summary>
        /// 通信タイムアウト
        /// </summary>
        [DataMember]
        public TimeSpan CommunicationTimeout { get; set; }
    }
}
