/*
 * Builds network device objects in three ways. CreateDeviceAsync queries the device live: it reads
 * device information first, because the status command creation needs it, and syncs the clock only
 * for scanners. It then creates the status, scan count and fax memory commands one after another
 * and passes them all to NetworkDevice. CreateSerializableObject captures a device's address
 * string, information, MIB command snapshots and timeout. Create rebuilds a NetworkDevice from
 * that snapshot without the queries CreateDeviceAsync makes. CreateSimpleDeviceAsync returns a
 * SimpleNetworkDevice synchronously.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SyncDeviceDateTimeMIB;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using System;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using System.Globalization;

namespace Norvirex.AppDevKit.Query2.Device.Network
{
    public class NetworkDeviceCreater
    {
        /// <summary>
        /// ネットワークデバイスへの接続
        /// 機種情報を取得するためにCreater側で接続されている。
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static async Task<IDevice> CreateDeviceAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CultureInfo culture = null, System.Threading.CancellationToken? token = null)
        {
            // This must be the first step: its DeviceType decides the clock sync below, and the
            // whole object is passed to the status command creation.
            var deviceInformation = await new DeviceInformationMibCommand()
                .QueryAsync(factory, ipAddress, token)
                .ConfigureAwait(false);

            if (deviceInformation.DeviceType == DeviceType.Scanner)
            {        
                // The bool returned by the sync is discarded, so a false result does not stop
                // device creation.
                await new SyncDeviceDateTimeMibCommand().SyncDateAsync(factory, ipAddress, token).ConfigureAwait(false);
            }

            // The culture may be null here, and it is passed on unchanged.
            var statusMibCommand = await StatusInformationMibCommandCreater.CreateAsync(factory, ipAddress, deviceInformation, culture, token).ConfigureAwait(false);

            // Each creation is awaited in turn rather than run concurrently, and the same token is
            // passed to every step.
            var scanCountMibCommand = await ScanCountMibCommandCreater.CreateAsync(factory, ipAddress, token).ConfigureAwait(false);

            var FaxMemoryInformationMibCommand = await FaxMemoryInformationMibCommandCreater.CreateAsync(factory, ipAddress, token).ConfigureAwait(false);

            // Scanners also receive status, scan count and fax memory commands here. Only the
            // clock sync differs by type.
            return new NetworkDevice(factory,
                                     ipAddress,
                                     deviceInformation,
                                     statusMibCommand,
                                     scanCountMibCommand,
                                     FaxMemoryInformationMibCommand);
        }

        /// <summary>
        /// Nothing is awaited or queried here; the simple device is constructed and returned
        /// directly.
        /// </summary>
        public static ISimpleDevice CreateSimpleDeviceAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress)
        {
            return new SimpleNetworkDevice(factory, ipAddress);
        }

        /// <summary>
        /// ネットワークデバイスのシリアライズオブジェクト作成
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static NetworkDeviceDeviceSerializableObject CreateSerializableObject(NetworkDevice device)
        {
            // Destination stores IPAddress.ToString(), and Create parses it back with
            // BrIPAddress.Create, so the two formats must agree.
            var s = new NetworkDeviceDeviceSerializableObject()
                        {
                            Destination = device.IPAddress.ToString(),
                            DeviceInformation = device.DeviceInformation,
                            StatusInformationMibCommand = StatusInformationMibCommandCreater.CreateSerializableObject(device.GetStatusInformationMibCommand()),
                            ScanCountMIB = ScanCountMibCommandCreater.CreateSerializableObject(device.GetScanCountMibCommand()),
                            FaxMemoryInformationMIB = Communication.Command.MIBCommand.FaxMemoryInformationMIB.FaxMemoryInformationMibCommandCreater.CreateSerializableObject(device.GetFaxMemoryInformationMibCommand()),
                            CommunicationTimeout = device.CommunicationTimeout,                        
                        };

            return s;
        }

        /// <summary>
        /// ネットワーク通信の作成
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IDevice Create(IZenreNiaClientFactory factory, NetworkDeviceDeviceSerializableObject obj)
        {
            // Each MIB command is rebuilt by its creator's Create from the matching snapshot
            // field, mirroring CreateSerializableObject.
            return new NetworkDevice(factory,
                                     Communication.Network.Connection.Real.BrIPAddress.Create(obj.Destination),
                                     obj.DeviceInformation,
                                     StatusInformationMibCommandCreater.Create(obj.StatusInformationMibCommand),
                                     ScanCountMibCommandCreater.Create(obj.ScanCountMIB),
                                     Communication.Command.MIBCommand.FaxMemoryInformationMIB.FaxMemoryInformationMibCommandCreater.Create(obj.FaxMemoryInformationMIB));
        }       
    }
}
