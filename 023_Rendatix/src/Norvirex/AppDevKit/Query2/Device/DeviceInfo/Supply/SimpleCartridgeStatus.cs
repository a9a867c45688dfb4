/*
 * Extends the ink/toner status with separate remaining-amount records for the cartridge and the
 * tank. These are added on top of everything InkTonnerSupplyStatus derives from the base info.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public class SimpleCartridgeStatus
        : InkTonnerSupplyStatus
    {        
        public SimpleCartridgeStatus(SuppliesBaseInformation baseInfo, SuppliesStatusType statusType, int maxNum, int currentNum, InkTonnerRemainInformation cartridge, InkTonnerRemainInformation tank, LifePageStatus isolifePageStatus = null, LifePageStatus coveragelifePageStatus = null)
            :base(baseInfo, statusType, maxNum, currentNum, isolifePageStatus, coveragelifePageStatus)
        {
            StatusType = statusType;
            // Unlike the life page records, Cartridge and Tank get no default, so null arguments
            // stay null.
            Cartridge = cartridge;
            Tank = tank;
        }

        /// <summary>
        /// Cartridge
        /// </summary>
        [DataMember]
        public InkTonnerRemainInformation Cartridge { get; set; }

        /// <summary>
        /// Tank
        /// </summary>
        [DataMember]
        public InkTonnerRemainInformation Tank { get; set; }
    }
}
