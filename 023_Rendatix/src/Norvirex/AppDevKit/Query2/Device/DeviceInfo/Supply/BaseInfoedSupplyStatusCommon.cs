/*
 * Abstract supply status that adds a SuppliesBaseInformation to the inherited maximum and current
 * amounts. Because the base info is protected, only subclasses read it.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public abstract class BaseInfoedSupplyStatusCommon
        : SupplyStatusCommon
    {
        /// <summary>
        /// 消耗品情報
        /// </summary>
        [DataMember]
        protected SuppliesBaseInformation BaseInfo { get; set; }

        public BaseInfoedSupplyStatusCommon(SuppliesBaseInformation baseInfo, int maxNum, int currentNum)
            :base(maxNum, currentNum)
        {
            // This runs after the base constructor has stored maxNum and currentNum.
            BaseInfo = baseInfo;
        }
    }
}
