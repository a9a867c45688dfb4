/*
 * Holds a raw PJL reply together with a device type, an IsDisplaySupplies flag and an
 * OrderOfSupply list. All four are set once by the constructor and exposed through get-only
 * properties. The list is stored as passed, so later changes the caller makes to it show through
 * OrderOfSupply.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrSupply;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.ModelInfo
{
    public class ModelInfoPJLData
    {
        public string ResponcePJL { get; }
        public DeviceType DeviceType { get; }
        public bool IsDisplaySupplies { get; }
        public List<SuppliesDetailedType> OrderOfSupply { get; }

        public ModelInfoPJLData(string responcePJL, DeviceType deviceType, bool isDisplaySupplies, List<SuppliesDetailedType> orderOfSupply)
        {
            this.ResponcePJL = responcePJL;
            this.DeviceType = deviceType;
            this.IsDisplaySupplies = isDisplaySupplies;
            this.OrderOfSupply = orderOfSupply;
        }
    }
}
