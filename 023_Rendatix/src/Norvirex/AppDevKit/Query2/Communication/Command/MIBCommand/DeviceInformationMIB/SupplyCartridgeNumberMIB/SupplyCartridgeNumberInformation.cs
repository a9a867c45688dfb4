/*
 * Immutable pairing of a supply's detailed type with its cartridge number; the constructor sets
 * both once and they are exposed read-only.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB.SupplyCartridgeNumberMIB
{
    public class SupplyCartridgeNumberInformation
    {
        public SuppliesDetailedType DetailedType { get; }
        public string SupplyCartridgeNumber { get; }

        public SupplyCartridgeNumberInformation(SuppliesDetailedType detailedType, string supplyCartridgeNumber)
        {
            this.DetailedType = detailedType;
            this.SupplyCartridgeNumber = supplyCartridgeNumber;
        }
    }
}
