/*
 * Data contract holding what Create needs to rebuild a USB device: destination, device
 * information, status PJL command state and communication timeout.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using System;
using System.Runtime.Serialization;



namespace Norvirex.AppDevKit.Query2.Device.USB
{
    [DataContract()]
    public class USBDeviceDeviceSerializableObject : SerializableObject
    {
        /// <summary>
        /// A printer name, or VID_xxxx&amp;PID_xxxx for a scanner.
        /// </summary>
        [DataMember()]
        public string Destination { get; set; }

        [DataMember()]
        public DeviceInformation DeviceInformation { get; set; }

        [DataMember()]
        public StatusInformationPJLCommandSerializableObject StatusInformationPJLCommand { get; set; }

        [DataMember()]
        public TimeSpan CommunicationTimeout { get; set; }
    }
}
