/*
 * Data contract that holds everything USBDeviceCreater.Create needs to rebuild a USBDevice without
 * querying the device; USBDeviceCreater.CreateSerializableObject fills it from a live USBDevice.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using System;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.USB
{
    /// <summary>
    /// デバイスをCreateするために必要なすべての情報
    /// </summary>
    [DataContract]
    public class USBDeviceDeviceSerializableObject : SerializableObject
    {
        /// <summary>
        /// Handed back to USBDeviceCreater.Create: a printer name, or a scanner's joined IDs.
        /// </summary>
        [DataMember]
        public string Destination { get; set; }

        [DataMember]
        public DeviceInformation DeviceInformation { get; set; }

        /// <summary>
        /// Saved form of the status command, which StatusInformationPJLCommadCreater.Create turns
        /// back into a working command.
        /// </summary>
        [DataMember]
        public StatusInformationPJLCommandSerializableObject StatusInformationPJLCommand { get; set; }
        /// <summary>
        /// Passed to the rebuilt connection as its communication timeout.
        /// </summary>
        [DataMember]
        public TimeSpan CommunicationTimeout { get; set; } 
    }
}
