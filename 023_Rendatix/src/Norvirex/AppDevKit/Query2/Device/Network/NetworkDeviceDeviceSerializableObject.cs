/*
 * Holds a DataContract snapshot of a network device. NetworkDeviceCreater.CreateSerializableObject
 * fills it and Create reads it back. It carries the destination address as a string, the device
 * information, the serializable forms of the status, scan count and fax memory MIB commands, and
 * the communication timeout. Destination must be in a form BrIPAddress.Create accepts, because
 * Create parses it when rebuilding the device.
 */
using System;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;

namespace Norvirex.AppDevKit.Query2.Device.Network
{
    [DataContract]
    public class NetworkDeviceDeviceSerializableObject : SerializableObject
    {
        /// <summary>
        /// 接続先情報
        /// </summary>
        [DataMember]
        public string Destination { get; set; }

        /// <summary>
        /// CreateSerializableObject assigns the device's own DeviceInformation instance here. That
        /// type is itself a DataContract, so it serializes as a nested object.
        /// </summary>
        [DataMember]
        public DeviceInformation DeviceInformation { get; set; }

        /// <summary>
        /// Status情報を取得する。MIBのシリアライズオブジェクト
        /// </summary>
        [DataMember]
        public StatusInformationMibCommandSerializableObject StatusInformationMibCommand { get; set; }

        /// <summary>
        /// ScanCountMIBのシリアライズオブジェクト
        /// </summary>
        [DataMember]
        public ScanCountMIBSerializableObject ScanCountMIB { get; set; }

        /// <summary>
        /// FaxMemeoryInformationMIBのシリアライズオブジェクト
        /// </summary>
        [DataMember]
        public FaxMemoryInformationMIBSerializableObject FaxMemoryInformationMIB { get; set; }

        /// <summary>
        /// 通信timeout時間
        /// </summary>
        [DataMember]
        public TimeSpan CommunicationTimeout { get; set; }     
    }
}
