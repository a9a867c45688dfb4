/*
 * Holds a paper supply status: the inherited maximum and current counts plus the tray they
 * describe, all serialized.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public class PaperSupplyStatus
        : SupplyStatusCommon
    {
        /// <summary>
        /// The counts go to the base in max-then-current order.
        /// </summary>
        public PaperSupplyStatus(PaperTrayType paperTrayType, int maxNum, int currentNum)
            : base(maxNum, currentNum)
        {
            PaperTray = paperTrayType;
        }

        /// <summary>
        /// 用紙種別
        /// </summary>
        [DataMember]
        public PaperTrayType PaperTray { get; set; }
    }
}
