using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.Common.Message;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// StatusInformationPJLCommandSerializableObject.
    /// </summary>
    [DataContract]
    public class StatusInformationPJLCommandSerializableObject : SerializableObject
    {
        /// <summary>
        /// Gets or sets class name.
        /// </summary>
        [DataMember]
        public string ClassName { get; set; }

        /// <summary>
        /// Gets or sets whether to use BrMaintenance.
        /// </summary>
        [DataMember]
        public bool IsSupportedBrMaintenancePJLCommand { get; set; }

        /// <summary>
        /// Gets or sets whether to use DisplyaLifePageCount function.
        /// </summary>
        [DataMember]
        public bool IsEnableDisplyaLifePageCount { get; set; }

        /// <summary>
        /// Gets or sets the SuuppliesMethodType.
        /// </summary>
        [DataMember]
        public SuppliesMethodType SupplyMethodType { get; set; }

        /// <summary>
        /// Gets or sets orderOfSuples.
        /// </summary>
        [DataMember]
        public List<SuppliesBaseInformation> OrderOfSuppliesList { get; set; }

        /// <summary>
        /// Gets or sets the local status message serialize object.
        /// </summary>
        [DataMember]
        public LocalStatusMessageSerializableObject LocalStatusMessageSerializableObject { get; set; }
    }
}
