/*
 * Abstract base for supply statuses that holds a maximum and a current amount. No range check is
 * made, so the current amount is not kept within zero to the maximum.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public abstract class SupplyStatusCommon
        : ISupplyStatus
    {
        /// <summary>
        /// 最大数、最大容量など
        /// </summary>
        [DataMember]
        public int MaxNum { get; set; }

        /// <summary>
        /// 残量、後一部回も印刷できるよ！
        /// </summary>
        [DataMember]
        public int CurrentNum { get; set; }

        /// <summary>
        /// Arguments come in max-then-current order; InkTonnerRemainInformation reverses this in
        /// its own constructor.
        /// </summary>
        public SupplyStatusCommon(int maxNum, int currentNum)
        {
            MaxNum = maxNum;
            CurrentNum = currentNum;
        }
    }
}
