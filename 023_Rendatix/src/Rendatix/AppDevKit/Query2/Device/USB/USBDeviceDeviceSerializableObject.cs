using System;
using Rendatix.AppDevKit.Common;
using System.Runtime.Serialization;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;

namespace Rendatix.AppDevKit.Query2.Device.USB
{
    /// <summary>
    /// USBデバイスのシリアライズ
    /// </summary>
    [DataContract]
    public class USBDeviceDeviceSerializableObject : SerializableObject
    {
        /// <summary>
        /// 通信先
        /// </summary>
        [DataMember]
        public string Destination { get; set; }
        /// <summary>
        /// デバイス情報
        /// </summary>
        [DataMember]
        public DeviceInformation DeviceInformation { get; set; }
        /// <summary>
        /// ステータスPJLコマンド
        /// </summary>
        [DataMember]
        public StatusInformationPJLCommandSerializableObject StatusInformationPJLCommand { get; set; }
        /// <summary>
        /// 通信時の時間的な猶予（タイムアウト時間）
        /// </summary>
        [DataMember]
        public TimeSpan CommunicationTimeout { get; set; }
    }
}
