/*
 * Data contract holding a maintenance command's class name and its supply order list, so
 * BrInfoMaintenaceMibCommandCreater.Create can rebuild the same command with the same list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Rendatix.AppDevKit.Common;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB
{
    [DataContract]
    public class BrInfoMaintenaceMibSerializableObject : SerializableObject
    {
        [DataMember]
        public string ClassName { get; set; }

        [DataMember]
        public List<SupplyBaseInformation> OrderList { get; set; }
    }
}
